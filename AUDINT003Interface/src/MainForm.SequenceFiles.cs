/*
 * Runs the Sequences page: its four buttons are dispatched by their Tag to export, import, NVM
 * write or NVM read. Sequence entries are executed one by one on bwSequenceOperations. The worker
 * reports each result through ReportProgress, whose codes tell header events apart from data
 * events, and the completion handler colours the progress bar.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using WelrevexStyle;
using AUDINT003Comms.Devices;
using OfficeOpenXml;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;

namespace AUDINT003Interface
{
    partial class MainForm
    {
        #region Buttons
        /// <summary>
        /// All four sequence buttons share this handler; each button's Tag must hold the integer
        /// value of a SequenceFunctions member.
        /// </summary>
        private void btnSequencesOperations_Click(object sender, EventArgs e)
        {
            Button sourceButton = (Button)sender;
            SequenceFunctions func = (SequenceFunctions)(int.Parse((string)sourceButton.Tag));

            switch (func)
            {
                case SequenceFunctions.ExportFile:            // Export File
                    ExportI2CSequence();
                    break;
                case SequenceFunctions.ImportFile:            // Import File
                    ImportI2CSequence();
                    break;
                case SequenceFunctions.WriteRegisters:            // Write to NVM
                    // Both NVM operations work on the NVM target; any other parsed value matches
                    // no case and does nothing.
                    WriteI2CSequence((uint)AUDINT003Target.NVM);
                    break;
                case SequenceFunctions.ReadRegisters:            // Read from NVM
                    ReadI2CSequence((uint)AUDINT003Target.NVM);
                    break;
            }
        }
        #endregion

        #region Backgroundworkers
        #endregion

        #region Background Worker View
        /// <summary>
        /// Packs the entry list and interface into one SequenceParameters object, the worker's only
        /// argument. RunWorkerAsync throws InvalidOperationException if the worker is still busy.
        /// </summary>
        private void WriteRegisterSequenceExecute(List<SequenceEntry> sequenceSource, uint interfaceArgument)
        {
            SequenceParameters argumentParameters = new SequenceParameters() { Program = sequenceSource, Interface = interfaceArgument };
            bwSequenceOperations.RunWorkerAsync(argumentParameters);
        }

        /// <summary>
        /// Runs on a worker thread, so it reports through ReportProgress rather than touching
        /// controls directly. Each entry is either a timed wait or a read on the chosen interface
        /// whose returned bytes are reported.
        /// </summary>
        void bwSequenceOperations_DoWork(object sender, DoWorkEventArgs e)
        {
            SequenceParameters opParameters = e.Argument as SequenceParameters;
            List<SequenceEntry> sequenceSource = opParameters.Program;
            uint interfaceArgument = opParameters.Interface;

            byte[] targetDeviceAddress;
            byte[] registerAddress;
            uint readCount, errorTimeout;
            byte[] writeBytes, readBytes;
            SequenceFunctions commandFunctions;
            string functionDesc = "Unknown";

            foreach (var sequenceEntry in sequenceSource)
            {
                // BitConverter produces the fields in machine byte order, which is low byte first
                // on little-endian hosts.
                targetDeviceAddress = BitConverter.GetBytes(sequenceEntry.DeviceAddress);
                registerAddress = BitConverter.GetBytes(sequenceEntry.RegisterAddress);
                readCount = sequenceEntry.ReadBytes;
                errorTimeout = sequenceEntry.ErrorTimeout;
                writeBytes = BitConverter.GetBytes(sequenceEntry.WriteBytes);
                commandFunctions = sequenceEntry.Command;

                // SendStop takes precedence over SendStart; the resulting text names the operation
                // only in error reports.
                if ((commandFunctions & SequenceFunctions.SendStop) == SequenceFunctions.SendStop) // Stop bit is set
                    functionDesc = "WriteBytes";
                else if ((commandFunctions & SequenceFunctions.SendStart) == SequenceFunctions.SendStart) // Start bit is set
                    functionDesc = "WriteRegister";
                else // Neither bits are set
                    functionDesc = "WriteData";

                // A pure LoopStart entry only waits, for readCount + errorTimeout × 256 ms.
                // Example: 10 and 2 wait 522 ms.
                if (commandFunctions == SequenceFunctions.LoopStart) //Wait
                {
                    bwSequenceOperations.ReportProgress(progressWriteBytes, "LoopStart");
                    Thread.Sleep((int)(readCount + (errorTimeout * 256)));
                    continue;
                }

                // A failed read is passed to HandleError; a successful one reports its bytes under
                // the write-bytes progress code.
                if (myAudioDevice.ReadBytes(interfaceArgument, targetDeviceAddress, registerAddress, out readBytes, readCount, errorTimeout) == false)
                    HandleError(formInternalError, color_i2cb, functionDesc, I2CStatusCodes.I2C_WRITE_FAILED);
                else
                    bwSequenceOperations.ReportProgress(progressWriteBytes, readBytes); // Read returns acknowledgement
            }
        }

        /// <summary>
        /// Runs on the thread that started the worker, so it can update the bar and the output box.
        /// </summary>
        void bwSequenceOperations_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Both header codes reset the bar to 0, with one step per entry in
            // sequenceSourceEntries. They also clear the output box and print the start marker.
            if (e.ProgressPercentage == progressWriteHeader)
            {
                prgSequences.BarColor = WelrevexStyle.WelrevexHProgressBar.eColor.Blue; //Autowrite // WriteI2CSequence
                prgSequences.Maximum = sequenceSourceEntries.Count;
                prgSequences.Value = 0;

                txtOutput.Text = "";
                i2c.AddTextOutputString("------- START OF SEQUENCE -------\r\n", AUDINT003_I2C.ShowTransFactToTextOutputBox.NoshowTransFact);
            }
            else if (e.ProgressPercentage == progressReadHeader)
            {
                prgSequences.BarColor = WelrevexStyle.WelrevexHProgressBar.eColor.Blue; //Autowrite // ReadI2CSequence
                prgSequences.Maximum = sequenceSourceEntries.Count;
                prgSequences.Value = 0;

                txtOutput.Text = "";
                i2c.AddTextOutputString("------- START OF SEQUENCE -------\r\n", AUDINT003_I2C.ShowTransFactToTextOutputBox.NoshowTransFact);
            }
            else  if (e.ProgressPercentage == progressWriteBytes)
            {
                // The bar stops at its maximum. Byte arrays are logged as upper-case hyphenated
                // hex, e.g. 0x1A, 0x2B becomes "1A-2B"; strings are logged upper-cased, e.g.
                // "LOOPSTART".
                if (prgSequences.Value < prgSequences.Maximum)
                    prgSequences.Value++;

                // Log Messages here
                i2c.AddTextOutputString((e.UserState is byte[] ? BitConverter.ToString((byte[])e.UserState) : Convert.ToString(e.UserState)).ToUpper() + "\r\n", AUDINT003_I2C.ShowTransFactToTextOutputBox.NoshowTransFact );               
             }
            else if (e.ProgressPercentage == progressReadBytes)
            {
                if (prgSequences.Value < prgSequences.Maximum)
                    prgSequences.Value++;

                // For the read code, UserState has to be a string.
                this.AddTextOutputString(String.Format("Reading ... {0} \r\n", (string)e.UserState));
            }
        }

        /// <summary>
        /// An error or a cancellation advances the bar one step, turns it red and prints the end
        /// marker. A normal finish logs the completion time instead.
        /// </summary>
        void bwSequenceOperations_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if ((e.Cancelled == true) || e.Error != null)
            {
                if (prgSequences.Value < prgSequences.Maximum)
                    prgSequences.Value++;

                prgSequences.BarColor = WelrevexStyle.WelrevexHProgressBar.eColor.Red;

                // An error message includes the exception text; a cancellation has no exception
                // and asks the user to check connections.
                if (e.Error != null)
                    this.AddTextOutputString(String.Format("Operation Completed: {0} Internal Error -- try again; confirm modes are set to 48k \r\n", e.Error));
                else
                    this.AddTextOutputString(String.Format("Operation Completed: {0} Check Connections and Try Again \r\n", e.Error));

                i2c.AddTextOutputString("------- END OF SEQUENCE -------\r\n", AUDINT003_I2C.ShowTransFactToTextOutputBox.NoshowTransFact);
                return;
            }

            this.AddTextOutputString(String.Format("Operation Completed at: {0} \r\n", DateTime.Now.ToString("h:mm:ss")));
            i2c.AddTextOutputString("------- END OF SEQUENCE -------\r\n", AUDINT003_I2C.ShowTransFactToTextOutputBox.NoshowTransFact);
        }
        #endregion

        #region Excel File Operation
        /// <summary>
        /// Shows an open-file dialog whose filter comes from CreateFileFilterString, then returns
        /// true whatever the user chose.
        /// </summary>
        private bool ImportI2CSequence()
        {
            OpenFileDialog xlsx_OpenFile = new OpenFileDialog();
            xlsx_OpenFile.Filter = CreateFileFilterString(new string[] { "Comma-Separated Values", "*files*" });
            xlsx_OpenFile.ShowDialog();

            #region Excel Read

            return true;
            #endregion
        }

        private bool ExportI2CSequence()
        {
            return true;
        }
        #endregion
    }
}
