/*
 * Builds log text in the public auiLog buffer. Calls with bufMsg only append. A logMsg call, and
 * every byte, list or address call, runs updateLog, which adds a newline, raises auiLogUpdated and
 * then empties auiLog. Handlers must therefore read auiLog during the event, and a multi-line
 * entry can be built with bufMsg calls and flushed by the last one. All numbers are written as hex
 * with at least two digits.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVKitGUILibrary
{
    public class Logger
    {
        // An event that clients can use to be notified whenever the auiLog was updated.
        public event EventHandler auiLogUpdated;

        /// <summary>
        /// bufMsg keeps text in the buffer, and logMsg flushes it to subscribers.
        /// </summary>
        public enum logAction
        {
            bufMsg,
            logMsg,
        }

        /// <summary>
        /// Holds only the text since the last flush, because updateLog empties it after raising the
        /// event.
        /// </summary>
        public string auiLog = "";

        /// <summary>
        /// Used only to build the time-stamp text, and cleared on every call.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtb = new System.Windows.Forms.RichTextBox();

        #region Support functions

        /// <summary>
        /// addToLog() adds a newline first, so logMessage("A", logMsg) produces "A", a newline,
        /// then an empty line.
        /// </summary>
        private void updateLog()
        {
            addToLog();

            if (auiLogUpdated != null)
            {
                // The sender is null, so handlers cannot rely on it.
                auiLogUpdated(null, EventArgs.Empty);
            }
            auiLog = "";
        }

        /// <summary>
        /// Zero or a negative count returns an empty string.
        /// </summary>
        private string tabString(int indents)
        {
            string rStr = "";
            for (int i = 0; i < indents; i++)
            {
                rStr += "\t";
            }
            return rStr;
        }

        /// <summary>
        /// Used to line up wrapped values under the first value after the "name = " header.
        /// </summary>
        private string indentString(int spaces)
        {
            string rStr = "";
            for( int i = 0; i < spaces; i++)
            {
                rStr += " ";
            }
            return rStr;
        }

        /// <summary>
        /// Ends with a newline, so addToLog() on its own just ends the current line.
        /// </summary>
        private void addToLog(string addition = "", int indentLevel = 0)
        {
            auiLog = auiLog + tabString(indentLevel) + addition + Environment.NewLine;
        }

        /// <summary>
        /// Adds no newline, so the next call continues the same line.
        /// </summary>
        private void addToLog_appendLine(string addition, int indentLevel = 0)
        {
            auiLog = auiLog + tabString(indentLevel) + addition;
        }

        private void addToLog_Space()
        {
            auiLog += " ";
        }

        /// <summary>
        /// Writes "(RR,DD) " pairs. The first line holds 7 pairs, because rowCount reaches 8 after
        /// pair 7 and pair 8 starts a new indented line. Every later line holds 8 pairs. An empty
        /// list writes nothing.
        /// </summary>
        private void addToLog_DataList(string indentStr, List<Tuple<int,int>> listRegVal )
        {
            if (listRegVal.Count > 0)
            {
                int rowCount = 1;
                foreach (var tuple in listRegVal)
                {
                    if (rowCount > 7)
                    {
                        addToLog();
                        addToLog_appendLine(indentStr);
                        rowCount = 1;
                    }
                    else
                    {
                        rowCount++;
                    }

                    addToLog_appendLine("(" + tuple.Item1.ToString("X2"));
                    addToLog_appendLine(",");
                    addToLog_appendLine(tuple.Item2.ToString("X2") + ")");
                    addToLog_Space();
                }
            }
        }
        #endregion Support functions

        #region Interface

        public void logMessage_TimeStamp(string msg, logAction msgAction = logAction.bufMsg)
        {
            rtb.Clear();
            int selectionStart = rtb.Text.Length;
            rtb.AppendText(DateTime.Now.ToString("HH:mm:ss") + " >>");
            // Selects exactly the time-stamp text just appended to the cleared box.
            rtb.Select(selectionStart, rtb.Text.Length - selectionStart);// [start, start + length)
            rtb.SelectionFont = new System.Drawing.Font(rtb.Font, System.Drawing.FontStyle.Bold);
            rtb.DeselectAll();

            // Only the plain rtb.Text is appended. A call at 14:05:09 with "Start" gives "14:05:09
            // >> Start" and a newline.
            addToLog_appendLine(rtb.Text);
            addToLog_Space();
            addToLog(msg);

            if (msgAction == logAction.logMsg)
            { // Makes the transition from buffer log to log
                // In the case of a multi-line message if only the last line
                // is set as logMsg, then the re-lining will occur
                updateLog();
            }
        }

        public void logMessage(string msg, logAction msgAction = logAction.bufMsg)
        {
            addToLog(msg);

            if (msgAction == logAction.logMsg)
            { // Makes the transition from buffer log to log
                updateLog();
            }

        }
        public void logMessage_appendLine(string msg, logAction msgAction = logAction.bufMsg)
        {

            addToLog_appendLine(msg);

            if (msgAction == logAction.logMsg)
            { // Makes the transition from buffer log to log
                updateLog();
            }

        }

        /// <summary>
        /// count only decides whether any bytes are printed, and when it is positive every byte in
        /// buf is printed. Bytes wrap like the data list: 15 on the first line, then 16 per line.
        /// This call always flushes.
        /// </summary>
        public void logMessage_ByteArray(string opStr, int count, byte []buf)
        {
            string opString = opStr + " = ";
            string indentStr = "";
            indentStr = indentString(opString.Length);

            addToLog_appendLine(opString);

            if (count > 0)
            {
                int rowCount = 1;
                for (int i = 0; i < buf.Count(); i++)
                {
                    if (rowCount > 15)
                    {
                        addToLog();
                        addToLog_appendLine(indentStr);
                        rowCount = 1;
                    }
                    else
                    {
                        rowCount++;
                    }
                    addToLog_appendLine(buf[i].ToString("X2"));
                    addToLog_Space();
                }
            }

            addToLog();
            
            updateLog();
        }


        /// <summary>
        /// The header shows the pair count, and the pairs follow on the same line before one flush.
        /// </summary>
        public void logMessage_WriteData_List(List<Tuple<int, int>> listRegVal)
        {
            string opString = String.Format("dataOut(Reg,Data) [Count {0}] = ",listRegVal.Count);
            string indentStr = "";
            indentStr = indentString(opString.Length);

            addToLog_appendLine(opString);
            addToLog_DataList(indentStr, listRegVal);
            addToLog();

            updateLog();

        }
        public void logMessage_ReadData_List(List<Tuple<int, int>> listRegVal)
        {
            string opString = String.Format("dataIn(Reg,Data) [Count {0}] = ",listRegVal.Count());
            string indentStr = "";
            indentStr = indentString(opString.Length);

            addToLog_appendLine(opString);
            addToLog_DataList(indentStr, listRegVal);
            addToLog();

            updateLog();

        }

        /// <summary>
        /// The header shows the full length of data, while only the first dataCnt bytes are
        /// printed. The first value follows a tab, and wrapped lines use the space indent.
        /// </summary>
        public void logMessage_ReadData_Array(int dataCnt, byte[] data)
        { /* This interface is used if the number of registers in unknown. */
            string opString = String.Format("dataIn[{0}] = ", data.Count());
            string indentStr = "";
            indentStr = indentString(opString.Length);

            addToLog_appendLine(opString);
            if (dataCnt > 0)
            {
                addToLog_appendLine("",1);
                int rowCount = 1;
                for (int i = 0; i < dataCnt; i++)
                {
                    if (rowCount > 15)
                    {
                        addToLog();
                        addToLog_appendLine(indentStr);
                        rowCount = 1;
                    }
                    else
                    {
                        rowCount++;
                    }
                    addToLog_appendLine(data[i].ToString("X2"));
                    addToLog_Space();
                }
            }

            addToLog();
            updateLog();
        }
        /// <summary>
        /// -1 stands for "no data", so (0x1A) logs "Reg 0x1A" and (0x1A, 5) logs "Reg 0x1A, Data
        /// 0x05". A data value of -1 itself cannot be logged.
        /// </summary>
        public void logMessage_AddrData(int regAddr, int data = -1)
        {
            string rStr = "";

            if (data == -1)
            {
                /* Just log the address */
                rStr = String.Format("Reg 0x{0:X2}",regAddr);
            }
            else
            {
                rStr = String.Format("Reg 0x{0:X2}, Data 0x{1:X2}",regAddr, data);
            }

            addToLog(rStr);

            updateLog();
        }
        #endregion Interface
    }
}
