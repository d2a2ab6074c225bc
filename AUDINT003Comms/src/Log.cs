using System;
using System.Text;

namespace AUDINT003Comms
{
    /// <summary>
    /// The log of the board calls: LogEntryStart names the call, LogEntryFinish adds its outcome
    /// as one line. While LogEnable is set, lines are kept and cbAppendLog gets the whole log.
    /// </summary>
    public class Log
    {
        public delegate void AppendLogHandler(string log);
        public event AppendLogHandler cbAppendLog;

        public bool LogEnable;

        private readonly StringBuilder log = new StringBuilder();
        private string entry = string.Empty;

        public void LogEntryStart(DeviceInfo device, string function, string parameters = "")
        {
            lock (log)
            {
                entry = DateTime.Now.ToString("HH:mm:ss.fff") + " "
                    + (device == null ? "" : "[" + device.SerialString + "] ")
                    + function + "(" + parameters + ")";
            }
        }

        public void LogEntryFinish(bool success, string result = "")
        {
            string text;
            lock (log)
            {
                if (!LogEnable)
                {
                    return;
                }
                log.AppendLine(entry + (success ? " OK" : " FAILED") + (result == "" ? "" : ": " + result));
                text = log.ToString();
            }
            if (cbAppendLog != null)
            {
                cbAppendLog(text);
            }
        }
    }
}
