/*
 * Shows one grid row per interrupt, from a dictionary that maps bit-field base names to display
 * names. A base gets no row if any of its five suffixed fields is on GlobalBFC.BFC's exclusion
 * list. The Read button raises a batch read request and then updateInterruptPanel copies the
 * cached values in GlobalBFC.BFC into the row cells. Clicks on Enable or Clear, and the Clear All
 * button, raise bit-field-changed events. bf_to_RowIndex and rowIndex_to_BF link rows to base
 * names. They are filled during construction, so GlobalBFC.BFC must already be attached when the
 * form is created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EVKitGUILibrary
{
    /// <summary>
    /// Grid with one row per interrupt base name. Each row uses the bit fields
    /// base+_RAW/_STATE/_FLAG/_EN/_CLR. Cells 1–3 hold status images, cell 4 holds the enable as
    /// bool, and cell 5 is the Clear button.
    /// </summary>
    public class InterruptRawStateFlagEnClrForm : InterruptStatusForm
    {
        /// <summary>
        /// Base name to display name. Keys are joined with the suffixes below to build bit-field
        /// names, and values become the row labels and set the row order.
        /// </summary>
        private Dictionary<string, string> interruptBFNames;
        /// <summary>
        /// Holds only bases that were not excluded, so its keys are exactly the rows that
        /// updateInterruptPanel may touch.
        /// </summary>
        private Dictionary<string, int> bf_to_RowIndex;
        /// <summary>
        /// Reverse of bf_to_RowIndex, used by CellClick to turn a clicked row back into its base
        /// name.
        /// </summary>
        private Dictionary<int, string> rowIndex_to_BF;
        /// <summary>
        /// All five suffixed names for every key, excluded bases included, requested in one batch
        /// by the Read button.
        /// </summary>
        private List<string> displayedInterruptBitFields;
        /// <summary>
        /// One (base_CLR, 1) pair per key, excluded bases included, written together by Clear All.
        /// </summary>
        private List<BitFieldNameValuePair> clearInterruptBitFields;

        private IContainer components;
        private SplitContainer splitContainer1;
        private WelrevexStyle.WelrevexButton welrevexButtonReadInterrupts;
        private DataGridViewTextBoxColumn InterruptName;
        private DataGridViewImageColumn Raw;
        private DataGridViewImageColumn State;
        private DataGridViewImageColumn Flag;
        private DataGridViewCheckBoxColumn Enable;
        private DataGridViewButtonColumn Clear;
        private WelrevexStyle.WelrevexButton welrevexButtonClearAll;
        private DataGridView dataGridViewInterrupts;

        /// <summary>
        /// For base "A" these give A_RAW, A_STATE, A_FLAG, A_EN and A_CLR.
        /// </summary>
        private const string rawSuffix = "_RAW";
        private const string stateSuffix = "_STATE";
        private const string flagSuffix = "_FLAG";
        private const string enSuffix = "_EN";
        private const string clrSuffix = "_CLR";




        public InterruptRawStateFlagEnClrForm(Dictionary<string, string> interruptBFNames)
        {
            InitializeComponent();

            this.interruptBFNames = interruptBFNames;

            bf_to_RowIndex = new Dictionary<string, int>();
            rowIndex_to_BF = new Dictionary<int, string>();

            // Must come after InitializeComponent, which creates the grid and columns this fills.
            populateInterruptFlags();

            displayedInterruptBitFields = new List<string>();
            clearInterruptBitFields = new List<BitFieldNameValuePair>();
            // Goes over every key, not only rows that were shown, so reads and Clear All also
            // cover excluded bases.
            foreach (string key in this.interruptBFNames.Keys)
            {
                displayedInterruptBitFields.Add(key + rawSuffix);
                displayedInterruptBitFields.Add(key + stateSuffix);
                displayedInterruptBitFields.Add(key + flagSuffix);
                displayedInterruptBitFields.Add(key + enSuffix);
                displayedInterruptBitFields.Add(key + clrSuffix);

                clearInterruptBitFields.Add(new BitFieldNameValuePair(key+clrSuffix, 1));
            }

        }

        private void populateInterruptFlags()
        {
            int row;
            // Rows are ordered by display name, not by base name, so row index and dictionary
            // order differ.
            foreach (var tuple in interruptBFNames.OrderBy(x => x.Value))
            {
                // An excluded base gets neither a row nor a map entry.
                if (!checkForIRQExclusions(tuple.Key))
                {
                    dataGridViewInterrupts.Rows.Add();
                    // The row just added is the last visible one, which gives its index for the
                    // map entries below.
                    row = dataGridViewInterrupts.Rows.GetLastRow(DataGridViewElementStates.Visible);
                    dataGridViewInterrupts.Rows[row].Cells["Clear"].Value = "Clear";
                    dataGridViewInterrupts.Rows[row].Cells["Raw"].Style.ForeColor = Color.FromKnownColor(KnownColor.ControlLight);
                    dataGridViewInterrupts.Rows[row].Cells["InterruptName"].Value = tuple.Value;
                    // Cells 1 to 3 are Raw, State and Flag, and they start grey until the first
                    // read.
                    dataGridViewInterrupts.Rows[row].Cells[1].Value = EVKitGUILibrary.Properties.Resources.GreyStatus_12px;
                    dataGridViewInterrupts.Rows[row].Cells[2].Value = EVKitGUILibrary.Properties.Resources.GreyStatus_12px;
                    dataGridViewInterrupts.Rows[row].Cells[3].Value = EVKitGUILibrary.Properties.Resources.GreyStatus_12px;

                    // Shades every odd row for alternating stripes.
                    if (row % 2 == 1)
                    {
                        dataGridViewInterrupts.Rows[row].DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                    }
                    // Keys come from a dictionary and each row index is new, so neither Add meets
                    // a duplicate.
                    bf_to_RowIndex.Add(tuple.Key, row);
                    rowIndex_to_BF.Add(row, tuple.Key);
                }
            }
            // Height is the top panel, the splitter and one row height per row plus one extra,
            // plus 5. For example, 40 + 4 + 22×(3+1) + 5 = 137 for three rows.
            this.Height = splitContainer1.SplitterDistance + splitContainer1.SplitterWidth + dataGridViewInterrupts.RowTemplate.Height * (dataGridViewInterrupts.Rows.Count+1) + 5;
            this.Width = dataGridViewInterrupts.Width + 5;

        }

        /// <summary>
        /// Returns true as soon as any of the five suffixed names is in the exclusion list, so a
        /// single excluded field hides the whole interrupt.
        /// </summary>
        private bool checkForIRQExclusions(string bfBaseName)
        {
            string enBFName, clrBFName, rawBFName, stateBFName, flagBFName;
            enBFName = bfBaseName + enSuffix;
            clrBFName = bfBaseName + clrSuffix;
            rawBFName = bfBaseName + rawSuffix;
            stateBFName = bfBaseName + stateSuffix;
            flagBFName = bfBaseName + flagSuffix;

            if (GlobalBFC.BFC.excludedBitFields.Contains(enBFName))
            {
                return true;
            }
            if (GlobalBFC.BFC.excludedBitFields.Contains(clrBFName))
            {
                return true;
            }
            if (GlobalBFC.BFC.excludedBitFields.Contains(rawBFName))
            {
                return true;
            }
            if (GlobalBFC.BFC.excludedBitFields.Contains(stateBFName))
            {
                return true;
            }
            if (GlobalBFC.BFC.excludedBitFields.Contains(flagBFName))
            {
                return true;
            }

            // fall through
            return false;
        }

        /// <summary>
        /// Uses only the values already held in GlobalBFC.BFC and does not access the device, so a
        /// read must come first, as the Read button does.
        /// </summary>
        public override void updateInterruptPanel()
        {
            int bfValue;
            foreach (string intrBase in interruptBFNames.Keys)
            {
                // Skips excluded bases, which have no row.
                if (!bf_to_RowIndex.ContainsKey(intrBase))
                {
                    continue;
                }

                string enBFName = intrBase + enSuffix;
                // The EN, STATE and FLAG fields are looked up directly. Only RAW is guarded by
                // ContainsKey below, so it is the one field that may be missing from the
                // dictionary.
                bfValue = (int)GlobalBFC.BFC.name_to_BitField_Dict[enBFName].BitFieldBitsValue;
                // Stored as bool (Mono ticks a check-box cell only for bool true); CellClick casts it back with (bool).
                dataGridViewInterrupts.Rows[bf_to_RowIndex[intrBase]].Cells[4].Value = bfValue > 0;

                string rawBFName = intrBase + rawSuffix;
                if (GlobalBFC.BFC.name_to_BitField_Dict.ContainsKey(rawBFName))
                {
                    bfValue = (int)GlobalBFC.BFC.name_to_BitField_Dict[rawBFName].BitFieldBitsValue;
                    // Any nonzero value shows red and zero shows grey. The same rule applies to
                    // State and Flag.
                    dataGridViewInterrupts.Rows[bf_to_RowIndex[intrBase]].Cells[1].Value = (bfValue > 0) ? Properties.Resources.RedStatus_12px : Properties.Resources.GreyStatus_12px;
                }

                string stateBFName = intrBase + stateSuffix;
                bfValue = (int)GlobalBFC.BFC.name_to_BitField_Dict[stateBFName].BitFieldBitsValue;
                dataGridViewInterrupts.Rows[bf_to_RowIndex[intrBase]].Cells[2].Value = (bfValue > 0) ? Properties.Resources.RedStatus_12px : Properties.Resources.GreyStatus_12px;

                string flagBFName = intrBase + flagSuffix;
                bfValue = (int)GlobalBFC.BFC.name_to_BitField_Dict[flagBFName].BitFieldBitsValue;
                dataGridViewInterrupts.Rows[bf_to_RowIndex[intrBase]].Cells[3].Value = (bfValue > 0) ? Properties.Resources.RedStatus_12px : Properties.Resources.GreyStatus_12px;

            }
        }

        /// <summary>
        /// Only the Read button changes here, while Clear All and grid clicks stay enabled.
        /// </summary>
        public override void SetReadEnable(bool status)
        {
            welrevexButtonReadInterrupts.Enabled = status;
        }

        private void dataGridViewInterrupts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The column is ReadOnly, so the check box is toggled by hand here. RowIndex -1 is a
            // header click and is ignored.
            if (e.ColumnIndex == 4 && e.RowIndex >= 0) // Enable column
            {
                DataGridViewCell cell = dataGridViewInterrupts.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // A cell not yet filled by updateInterruptPanel counts as unchecked, so the first
                // click enables the interrupt.
                if(cell.Value == null)
                    cell.Value = false;
 
                int enValue;
                // Flips the cell. Checked becomes unchecked and writes 0, while unchecked becomes
                // checked, turns bold and writes 1.
                if ((bool)cell.Value)
                {
                    cell.Value = false;
                    enValue = 0;
                }
                else
                {
                    cell.Value = true;
                    cell.Style.Font = new Font(dataGridViewInterrupts.Font, FontStyle.Bold);
                    enValue = 1;
                }
                string enBFName = rowIndex_to_BF[e.RowIndex] + enSuffix;
                // The cell already shows the new state before the write event is handled.
                RaiseBitFieldChangedEvent(enBFName, enValue);
            }
            else if (e.ColumnIndex == 5 && e.RowIndex >= 0) // Clear column
            {
                // Writes 1 to the row's _CLR field, then asks for that same field to be read back.
                // The value read is not used.
                string clrBFName = rowIndex_to_BF[e.RowIndex] + clrSuffix;
                RaiseBitFieldChangedEvent(clrBFName, 1);
                
                int bfValue;
				RaiseRequestBitFieldReadEvent(clrBFName, out bfValue);
			}
		}
        /// <summary>
        /// The panel is then refreshed from GlobalBFC.BFC, not from dataRead.
        /// </summary>
        private void buttonReadInterruptRegisters_Click(object sender, EventArgs e)
        {
            List<BitFieldNameValuePair> dataRead;
            RaiseRequestBitFieldsReadEvent(displayedInterruptBitFields, out dataRead);

			updateInterruptPanel();
        }

        private void buttonClearInterruptRegisters_Click(object sender, EventArgs e)
        {
            // Writes 1 to every _CLR field in one event, then rereads and redraws everything
            // through the Read handler.
            RaiseBitFieldsChangedEvent(clearInterruptBitFields);
            buttonReadInterruptRegisters_Click(this, e);
		}

        /// <summary>
        /// Sizes the name column to its widest label plus 5 and grows or shrinks the form by the
        /// difference. For example, column 100, text 140, form 400 gives column 145 and form 445,
        /// and the Read button is then re-centred.
        /// </summary>
        private void updateFormWidth()
        {
            int maxWidth = 0;
            foreach(DataGridViewRow row in dataGridViewInterrupts.Rows)
            {
                int width = TextRenderer.MeasureText(row.Cells[0].Value.ToString(), dataGridViewInterrupts.Font).Width;
                if (width > maxWidth)
                    maxWidth = width;
            }
            maxWidth += 5;
            this.Width = this.Width - InterruptName.Width + maxWidth;

            InterruptName.Width = maxWidth;

            welrevexButtonReadInterrupts.Left = this.Width/2 - welrevexButtonReadInterrupts.Width / 2;
        }

        /// <summary>
        /// Disposes designer-created components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterruptRawStateFlagEnClrForm));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.welrevexButtonClearAll = new WelrevexStyle.WelrevexButton();
			this.welrevexButtonReadInterrupts = new WelrevexStyle.WelrevexButton();
			this.dataGridViewInterrupts = new System.Windows.Forms.DataGridView();
			this.InterruptName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Raw = new System.Windows.Forms.DataGridViewImageColumn();
			this.State = new System.Windows.Forms.DataGridViewImageColumn();
			this.Flag = new System.Windows.Forms.DataGridViewImageColumn();
			this.Enable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Clear = new System.Windows.Forms.DataGridViewButtonColumn();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewInterrupts)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
			this.splitContainer1.Panel1.Controls.Add(this.welrevexButtonClearAll);
			this.splitContainer1.Panel1.Controls.Add(this.welrevexButtonReadInterrupts);
			resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
			this.splitContainer1.Panel2.Controls.Add(this.dataGridViewInterrupts);
			// 
			// welrevexButtonClearAll
			// 
			resources.ApplyResources(this.welrevexButtonClearAll, "welrevexButtonClearAll");
			this.welrevexButtonClearAll.Name = "welrevexButtonClearAll";
			this.welrevexButtonClearAll.UseVisualStyleBackColor = true;
			this.welrevexButtonClearAll.Click += new System.EventHandler(this.buttonClearInterruptRegisters_Click);
			// 
			// welrevexButtonReadInterrupts
			// 
			resources.ApplyResources(this.welrevexButtonReadInterrupts, "welrevexButtonReadInterrupts");
			this.welrevexButtonReadInterrupts.Name = "welrevexButtonReadInterrupts";
			this.welrevexButtonReadInterrupts.UseVisualStyleBackColor = true;
			this.welrevexButtonReadInterrupts.Click += new System.EventHandler(this.buttonReadInterruptRegisters_Click);
			// 
			// dataGridViewInterrupts
			// 
			this.dataGridViewInterrupts.AllowUserToAddRows = false;
			this.dataGridViewInterrupts.AllowUserToDeleteRows = false;
			this.dataGridViewInterrupts.AllowUserToResizeColumns = false;
			this.dataGridViewInterrupts.AllowUserToResizeRows = false;
			this.dataGridViewInterrupts.BackgroundColor = System.Drawing.Color.White;
			this.dataGridViewInterrupts.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridViewInterrupts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewInterrupts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InterruptName,
            this.Raw,
            this.State,
            this.Flag,
            this.Enable,
            this.Clear});
			resources.ApplyResources(this.dataGridViewInterrupts, "dataGridViewInterrupts");
			this.dataGridViewInterrupts.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this.dataGridViewInterrupts.MultiSelect = false;
			this.dataGridViewInterrupts.Name = "dataGridViewInterrupts";
			this.dataGridViewInterrupts.RowHeadersVisible = false;
			this.dataGridViewInterrupts.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewInterrupts_CellClick);
			// 
			// InterruptName
			// 
			resources.ApplyResources(this.InterruptName, "InterruptName");
			this.InterruptName.Name = "InterruptName";
			this.InterruptName.ReadOnly = true;
			this.InterruptName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.InterruptName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Raw
			// 
			this.Raw.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			resources.ApplyResources(this.Raw, "Raw");
			this.Raw.Name = "Raw";
			this.Raw.ReadOnly = true;
			this.Raw.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// State
			// 
			this.State.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			resources.ApplyResources(this.State, "State");
			this.State.Name = "State";
			this.State.ReadOnly = true;
			this.State.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// Flag
			// 
			this.Flag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			resources.ApplyResources(this.Flag, "Flag");
			this.Flag.Name = "Flag";
			this.Flag.ReadOnly = true;
			this.Flag.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// Enable
			// 
			this.Enable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.Enable.FalseValue = "0";
			resources.ApplyResources(this.Enable, "Enable");
			this.Enable.Name = "Enable";
			this.Enable.ReadOnly = true;
			this.Enable.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Enable.TrueValue = "1";
			// 
			// Clear
			// 
			this.Clear.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			resources.ApplyResources(this.Clear, "Clear");
			this.Clear.Name = "Clear";
			this.Clear.ReadOnly = true;
			this.Clear.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// InterruptRawStateFlagEnClrForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.splitContainer1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormInterruptRawStateFlagEnClr";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewInterrupts)).EndInit();
			this.ResumeLayout(false);

		}
        #endregion
    }
}
