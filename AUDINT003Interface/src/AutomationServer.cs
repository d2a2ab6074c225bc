using System;
using AUDINT003Comms;

namespace AUDINT003Interface
{
    /// <summary>
    /// Holds the board and signal generator that automation drives, and reports its messages to
    /// the window through MessageCallback.
    /// </summary>
    public class AutomationServer : IDisposable
    {
        public delegate void MessageHandler(string message);
        public event MessageHandler MessageCallback;

        AI3COM board;
        SigGenData sgData;

        public AutomationServer(AI3COM board, SigGenData sgData)
        {
            this.board = board;
            this.sgData = sgData;
        }

        public void Dispose()
        {
            MessageCallback = null;
            board = null;
            sgData = null;
        }
    }
}
