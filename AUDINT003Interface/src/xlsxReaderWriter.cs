/*
 * Export asks each sequence and packet for its bytes through LoadData and lays them out with
 * WriteRow; import reads the same cells back by position with ReadRow and hands each row to
 * StoreData. Both public methods turn any exception into false. A round trip works because
 * WriteRow writes each byte as a two-digit hex string that ReadRow parses back.
 */
using System;
using System.Globalization;
using System.IO;
using AUDINT003Comms;
using OfficeOpenXml;

namespace AUDINT003Interface
{
    /// <summary>
    /// NVM packets and sequences to and from an xlsx workbook: sheet "Sequences" and sheet
    /// "Packets", one row each after a header row, column A the name and then one hex byte per
    /// column.
    /// </summary>
    public class xlsxReaderWriter
    {
        public bool exportNVMDataToXlsx(string fileName, ref NVMPacket[] packets, ref NVMSequence[] sequences)
        {
            try
            {
                // Deleting an old file first means the package starts with no sheets, so adding
                // "Sequences" and "Packets" cannot clash with sheets already there.
                if (File.Exists(fileName))
                    File.Delete(fileName);
                using (ExcelPackage xlsx = new ExcelPackage(new FileInfo(fileName)))
                {
                    ExcelWorksheet ws = xlsx.Workbook.Worksheets.Add("Sequences");
                    for (int i = 0; i < sequences.Length; i++)
                    {
                        // The buffer takes the sequence's own length, so each row gets exactly
                        // that many byte columns.
                        byte[] data = new byte[sequences[i].SequenceLength];
                        sequences[i].LoadData(ref data, 0, 0, data.Length);
                        // Item i lands on sheet row i + 2, because row 1 holds the headers.
                        WriteRow(ws, i, "Sequence " + (i + 1), data);
                    }
                    ws = xlsx.Workbook.Worksheets.Add("Packets");
                    for (int i = 0; i < packets.Length; i++)
                    {
                        byte[] data = new byte[packets[i].PacketLength];
                        packets[i].LoadData(ref data, 0, 0, data.Length);
                        WriteRow(ws, i, "Packet " + (i + 1), data);
                    }
                    xlsx.Save();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Fills the given arrays, sized by the caller, from the workbook. False when a sheet is
        /// missing or a cell does not hold a hex byte.
        /// </summary>
        public bool importNVMDataFromXlsx(string fileName, ref NVMPacket[] packets, ref NVMSequence[] sequences)
        {
            try
            {
                using (ExcelPackage xlsx = new ExcelPackage(new FileInfo(fileName)))
                {
                    ExcelWorksheet ws = xlsx.Workbook.Worksheets["Sequences"];
                    // Rows are matched to array entries by position only; the names in column A
                    // are never read back.
                    for (int i = 0; i < sequences.Length; i++)
                    {
                        byte[] data = ReadRow(ws, i, sequences[i].SequenceLength);
                        // Each entry is stored as soon as its row is read, so if a later row fails
                        // and false is returned, the earlier entries already hold the workbook's
                        // bytes.
                        sequences[i].StoreData(ref data, 0, 0, data.Length);
                    }
                    ws = xlsx.Workbook.Worksheets["Packets"];
                    for (int i = 0; i < packets.Length; i++)
                    {
                        byte[] data = ReadRow(ws, i, packets[i].PacketLength);
                        packets[i].StoreData(ref data, 0, 0, data.Length);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void WriteRow(ExcelWorksheet ws, int index, string name, byte[] data)
        {
            // The header row is written once, sized by the first item's data, so its "Byte n"
            // titles cover only that many columns.
            if (index == 0)
            {
                ws.Cells[1, 1].Value = "Name";
                for (int c = 0; c < data.Length; c++)
                    ws.Cells[1, c + 2].Value = "Byte " + c;
            }
            ws.Cells[index + 2, 1].Value = name;
            for (int c = 0; c < data.Length; c++)
                ws.Cells[index + 2, c + 2].Value = data[c].ToString("X2");
        }

        private byte[] ReadRow(ExcelWorksheet ws, int index, int length)
        {
            byte[] data = new byte[length];
            for (int c = 0; c < length; c++)
            {
                string text = ws.Cells[index + 2, c + 2].Text.Trim();
                // With the prefix stripped, "0A", "0x0a" and "a" all read as 10.
                if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    text = text.Substring(2);
                // An empty cell or a value above FF throws here, and the caller's catch turns that
                // into false.
                data[c] = byte.Parse(text, NumberStyles.HexNumber);
            }
            return data;
        }
    }
}
