using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.Win32.SafeHandles;

namespace AUDINT003Comms
{
    /// <summary>A thread-safe FIFO whose readers can wait for the next element.</summary>
    public class BlockingQueue<T>
    {
        private readonly BlockingCollection<T> items = new BlockingCollection<T>();

        public void Enqueue(T item)
        {
            items.Add(item);
        }

        /// <summary>Waits as long as it takes for an element.</summary>
        public T Dequeue()
        {
            return items.Take();
        }

        /// <summary>Waits up to millisecondTimeout ms; false, and item unchanged, if none came.</summary>
        public bool TryDequeue(ref T item, int millisecondTimeout)
        {
            T next;
            if (!items.TryTake(out next, millisecondTimeout))
            {
                return false;
            }
            item = next;
            return true;
        }
    }

    /// <summary>A caller waiting for the reply with this command byte from the board read through Handle.</summary>
    public class UsbRxWaitData
    {
        public byte Command;
        public SafeFileHandle Handle;
        public BlockingQueue<byte[]> RxQueue;
    }

    /// <summary>The callers waiting for replies, at most size at a time; a reply goes to the oldest match.</summary>
    public class UsbRxWaitingPool
    {
        private readonly int size;
        private readonly List<UsbRxWaitData> waiting = new List<UsbRxWaitData>();

        public UsbRxWaitingPool(int size)
        {
            this.size = size;
        }

        /// <summary>False when the pool is full.</summary>
        public bool Add(UsbRxWaitData data)
        {
            lock (waiting)
            {
                if (waiting.Count >= size)
                {
                    return false;
                }
                waiting.Add(data);
                return true;
            }
        }

        /// <summary>Finds the oldest waiter for command on handle, hands it out in data and removes it.</summary>
        public bool GetElement(byte command, SafeFileHandle handle, ref UsbRxWaitData data)
        {
            lock (waiting)
            {
                int index = waiting.FindIndex(w => w.Command == command && w.Handle == handle);
                if (index < 0)
                {
                    return false;
                }
                data = waiting[index];
                waiting.RemoveAt(index);
                return true;
            }
        }

        public void RemoveElement(UsbRxWaitData data)
        {
            lock (waiting)
            {
                waiting.Remove(data);
            }
        }
    }
}
