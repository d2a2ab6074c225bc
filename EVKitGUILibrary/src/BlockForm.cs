/*
 * Ties tagged Windows Forms controls to named bit fields held in a global bit field collection.
 * Control edits go out through BitFieldChanged, and collection values are pushed back into the
 * controls. controls_Dict and textBox_Dict are filled from each control's Tag by
 * parseFormForControls and parseDataGridView, and must be filled before registerControlEvents,
 * which only walks those dictionaries. User input reaches welrevexControl_Changed, which tries the
 * virtual customEventHandler before genericEventHandler and then runs handleControlDependencies.
 * Refresh runs the other way, through UpdateBitField, customUpdateControl and then
 * genericUpdateControl. Protected helpers convert between combo box indexes or slider positions
 * and field values using offsets, skipped ranges, factors or inversion.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using WelrevexStyle;
using System;

namespace EVKitGUILibrary
{
     /// <summary>
     /// Base dialog for bit field forms. Derived forms supply the controls and override the virtual
     /// hooks, and this class keeps only the dialog settings from InitializeComponent. Closing only
     /// hides the form, so one instance keeps its position and control state across many showings.
     /// </summary>
     public class BlockForm : Form
    {
        /// <summary>
        /// Maps a bit field name, taken from a control's Tag, to the control showing it. The first
        /// control found for a name wins. A DataGridView appears once per mapped cell, under a
        /// separate key for each cell.
        /// </summary>
        protected Dictionary<string, Control> controls_Dict;
        /// <summary>
        /// Editable tagged text boxes, keyed by Tag. They are kept apart so that they alone get the
        /// Enter and click selection handlers. parseControls uses Add, so two editable text boxes
        /// with the same Tag throw ArgumentException.
        /// </summary>
        protected Dictionary<string, TextBox> textBox_Dict;

        /// <summary>
        /// A live view of the keys, so it also lists data grid cell names and reflects any parsing
        /// done after it is read.
        /// </summary>
        public IEnumerable<string> BitFields
        {
            get { return controls_Dict.Keys; }
        }

        /// <summary>
        /// Raised with the form, the field name and the new value whenever a control edit is turned
        /// into a field value.
        /// </summary>
        public event BitFieldChangedHandler BitFieldChanged;
        /// <summary>
        /// A subscriber returns whether it supplied a value. RaiseRequestBitFieldRead reports false
        /// and 0 when there is no subscriber.
        /// </summary>
        public event RequestBitFieldReadHandler RequestBitFieldRead;
        /// <summary>
        /// Disposed in Dispose only when it is set.
        /// </summary>
        private IContainer components;

     

        /// <summary>
        /// InitializeComponent runs first and wires the close, show and visibility handlers. The
        /// dictionaries start empty, so nothing maps until a derived form parses its controls.
        /// </summary>
        public BlockForm()

        {
            //Call to designer setup code
            InitializeComponent();
            controls_Dict = new Dictionary<string, Control>();
            textBox_Dict = new Dictionary<string, TextBox>();
            
         }

        /// <summary>
        /// For each mapped control, hooks the event that marks a committed change: Click for check
        /// boxes, toggles and buttons, DropDownClosed for combo boxes, TrackBarScroll for sliders
        /// and KeyPress for text boxes. MouseDown, or DropDown for combos, goes to the lock
        /// warning, and MouseHover goes to the tooltip. Data grids and numeric up-downs match no
        /// branch and get no handlers here. A second call adds every handler again, so each event
        /// would then be handled twice.
        /// </summary>
        protected void registerControlEvents()
        {
            foreach (Control comp in controls_Dict.Values)
            {
                if (comp is WelrevexCheckBox)
                {
                    ((WelrevexCheckBox)comp).Click += new System.EventHandler(this.welrevexControl_Changed);
                    ((WelrevexCheckBox)comp).MouseDown += new System.Windows.Forms.MouseEventHandler(this.welrevexControl_Clicked);
                    ((WelrevexCheckBox)comp).MouseHover += new System.EventHandler(this.welrevexControl_MouseHover);

                }
                else if (comp is WelrevexComboBox)
                {
                    ((WelrevexComboBox)comp).DropDownClosed += new System.EventHandler(this.welrevexControl_Changed);
                    ((WelrevexComboBox)comp).DropDown += new System.EventHandler(this.welrevexControl_Clicked);
                    ((WelrevexComboBox)comp).MouseHover += new System.EventHandler(this.welrevexControl_MouseHover);
                }
                else if (comp is WelrevexRadioButton)
                {
                    //Loop through rest of radio buttons in the promt parent control
                    foreach (Control ctl in comp.Parent.Controls)
                    {
                        // Every radio button in the same parent gets the handlers, not just the
                        // tagged one that stands for the group. The handlers read each sender's
                        // Tag, so siblings need a Tag too, and their name must be in controls_Dict
                        // for a change to count.
                        WelrevexRadioButton r = ctl as WelrevexRadioButton;
                        if (r != null)
                        {
                            r.Click += new System.EventHandler(this.welrevexControl_Changed);
                            r.MouseDown += new System.Windows.Forms.MouseEventHandler(this.welrevexControl_Clicked);
                            r.MouseHover += new System.EventHandler(this.welrevexControl_MouseHover);
                        }

                    }
                }
                else if (comp is WelrevexToggleButton)
                {
                    ((WelrevexToggleButton)comp).Click += new System.EventHandler(this.welrevexControl_Changed);
                    ((WelrevexToggleButton)comp).MouseDown += new System.Windows.Forms.MouseEventHandler(this.welrevexControl_Clicked);
                    ((WelrevexToggleButton)comp).MouseHover += new System.EventHandler(this.welrevexControl_MouseHover);
                }
                else if (comp is WelrevexHTrackBar)
                {
                    ((WelrevexHTrackBar)comp).TrackBarScroll += new System.EventHandler(this.welrevexControl_Changed);
                    ((WelrevexHTrackBar)comp).MouseDown += new System.Windows.Forms.MouseEventHandler(this.welrevexControl_Clicked);
                    ((WelrevexHTrackBar)comp).MouseHover += new System.EventHandler(this.welrevexControl_MouseHover);
                }
                else if (comp is WelrevexButton)
                {
                    ((WelrevexButton)comp).Click += new System.EventHandler(this.welrevexControl_Changed);
                    ((WelrevexButton)comp).MouseDown += new System.Windows.Forms.MouseEventHandler(this.welrevexControl_Clicked);
                    ((WelrevexButton)comp).MouseHover += new System.EventHandler(this.welrevexControl_MouseHover);
                }
                else if (comp is TextBox)
                {
                    ((TextBox)comp).KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.welrevexControl_Changed);
                    ((TextBox)comp).MouseDown += new System.Windows.Forms.MouseEventHandler(this.welrevexControl_Clicked);
                    ((TextBox)comp).MouseHover += new System.EventHandler(this.welrevexControl_MouseHover);
                }
            }


            // Text boxes found by the parser are also in controls_Dict, so they already have
            // welrevexControl_Changed on KeyPress. Because that handler was added first, it runs
            // before textBox_Enter and sends the value before the custom handler and reselection.
            foreach (Control comp in textBox_Dict.Values)
            {
                ((TextBox)comp).KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Enter);
                ((TextBox)comp).MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseClick);
                ((TextBox)comp).MouseDown += new System.Windows.Forms.MouseEventHandler(this.welrevexControl_Clicked);
                ((TextBox)comp).MouseHover += new System.EventHandler(this.welrevexControl_MouseHover);
            }
        }

        /// <summary>
        /// Loads every mapped control from the collection when the form first appears.
        /// </summary>
        protected void Form_Shown(object sender, EventArgs e)
        {
            UpdateAllBitFields();
        }

        /// <summary>
        /// VisibleChanged fires on hide as well, so values are only reloaded when the form becomes
        /// visible. On the first showing both this handler and Form_Shown run, so every field is
        /// read twice.
        /// </summary>
        protected void Form_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                UpdateAllBitFields();
            }
        }

        /// <summary>
        /// Cancelling the close keeps this instance and its control values alive, so callers can
        /// Show it again. The form is never disposed through this path.
        /// </summary>
        protected void Form_Closing(Object sender, FormClosingEventArgs e)
        {
            //Just hide the form. This allows it to remember its position and data.
            this.Hide();

            // Stop the form from actually closing
            e.Cancel = true;
        }

        /// <summary>
        /// Handles only the Enter key, '\r'. By this point welrevexControl_Changed has already sent
        /// the value, so the custom handler and the reselection act on text that has already been
        /// committed.
        /// </summary>
        protected void textBox_Enter(object sender, KeyPressEventArgs e)
        {
            // Check for the Enter Key
            if (e.KeyChar == '\r')
            {
                Boolean customHandlerCalled = customTextBoxHandler(sender);
                TextBoxSelectHex(sender);

                e.Handled = true; // This supresses the "ding" sound
            }
        }

        protected void textBox_MouseClick(object sender, MouseEventArgs e)
        {
            TextBoxSelectHex(sender);
        }

        /// <summary>
        /// Selects the digits after a "0x" prefix so the user can type over them. MaxLength is
        /// rounded up to an even count. Example: MaxLength 5 gives 6; the text "0x1234" contains
        /// "0x", so Select(2, 4) highlights "1234".
        /// </summary>
        private void TextBoxSelectHex(object comp)
        {
            //Select and highlight hexadecimal portion of text
            TextBox tb = (TextBox)comp;
            int charLength;
            if (tb.MaxLength % 2 > 0)
            {
                charLength = tb.MaxLength + 1;
            }
            else
            {
                charLength = tb.MaxLength;
            }


            // Contains matches "0x" anywhere in the text, not only at the start.
            int start = (tb.Text.Contains("0x")) ? 2 : 0;
            int length = charLength - start;
            tb.Select(start, length);


        }

        /// <summary>
        /// Runs on MouseDown, or DropDown for combos, before the change event. It warns only when
        /// the global enable reports on and the derived form says this field is restricted by the
        /// enable field. The base checkBitFieldHasRestrictions returns false, so the base form
        /// never warns. It only shows a message and does not stop the later change event.
        /// </summary>
        protected void welrevexControl_Clicked(object sender, EventArgs e)
        {
            string bitFieldName = ((Control)sender).Tag.ToString();
            if (GlobalBFC.BFC.checkGlobalEnableStatus() && checkBitFieldHasRestrictions(bitFieldName, GlobalBFC.BFC.GlobalEnableName))
            { //Don't respond to control input if from active form is modified when device is enabled 

                //---Can't mouse click a radio button
                if (sender is WelrevexRadioButton && ((WelrevexRadioButton)sender).Checked) return;

                MessageBox.Show("This control is locked. Disable the device to unlock.");

            }
        }

        protected void welrevexControl_Changed(object sender, EventArgs e)
        {

            //---Allow only Enter key to make a change for TextBoxes
            KeyPressEventArgs key = e as KeyPressEventArgs;
            // Text boxes arrive with KeyPressEventArgs. Any key other than Enter returns here, so
            // typing alone never sends a value. Other controls pass plain EventArgs, so key is
            // null and they continue.
            if (key != null && key.KeyChar != '\r')
            {
                return;
            }

            // Names that are not in controls_Dict are ignored. One example is a radio sibling
            // whose Tag differs from the mapped group name.
            string bfName = ((Control)sender).Tag.ToString();
            if (controls_Dict.ContainsKey(bfName))
            {
                int value;

                //Give everything else a chance at the event before generic event handler
                if (!customEventHandler(sender, bfName, out value))
                {
                    genericEventHandler(sender, bfName, out value);
                }

                handleControlDependencies(bfName, value);

               
            }
        }

        protected void welrevexControl_MouseHover(object sender, System.EventArgs e)
        {
            // Sets a tooltip only for the supported control types. The title marks names
            // containing "AI2" as AI2 fields.
            if ((sender is WelrevexToggleButton) || (sender is WelrevexCheckBox) || (sender is WelrevexRadioButton) || (sender is WelrevexButton) || (sender is WelrevexComboBox) || (sender is WelrevexHTrackBar) || (sender is WelrevexCheckBox) || (sender is TextBox))
            {
                string bitFieldName = ((Control)sender).Tag.ToString();
                ToolTip toolTip1 = new ToolTip();

                if (bitFieldName.Contains("AI2"))
                {
                    toolTip1.ToolTipTitle = "AI2 Bit Field";
                }
                else 
                {
                    toolTip1.ToolTipTitle = "Bit Field";
                }


                // Shows the display name from the global renamed-field map when there is one, and
                // the raw Tag otherwise.
                if (GlobalBFC.BFC.renamedBitFields.ContainsKey(bitFieldName))
                {
                    
                    bitFieldName = GlobalBFC.BFC.renamedBitFields[bitFieldName];
                }


                toolTip1.SetToolTip((Control)sender, bitFieldName);
            }
        }

        /// <summary>
        /// Refreshes every key, including data grid cell names. UpdateBitField throws for a name
        /// missing from the collection, which stops the loop at that key.
        /// </summary>
        public void UpdateAllBitFields()
        {
            foreach (string key in controls_Dict.Keys)
            {
                UpdateBitField(key);
            }                
        }

        /// <summary>
        /// With no value given, reads the field's current bits from the global collection. With a
        /// value given, uses it as is. Dependencies run even when bfName has no control here, so a
        /// derived form can react to fields that are not on the form.
        /// </summary>
        public void UpdateBitField(string bfName, int? value = null)
        {
            int bfValue;

            if (!value.HasValue)
            {
                try
                { // read from bit field collection if value not specified
                    bfValue = (int)GlobalBFC.BFC.name_to_BitField_Dict[bfName].BitFieldBitsValue;
                }
                catch (Exception)
                {
                    // Any exception from the lookup or the cast is reported as this missing-name
                    // error.
                    throw new ArgumentException("The bit field name, " + bfName + ", does not exist in the Bit Field Collection.");
                }
            }
            else
            { // use specified value instead of reading from bit field collection
                bfValue = (int)value;
            }

            
            //Give everything else a chance at the update before generic update handler
            if (controls_Dict.ContainsKey(bfName) && !customUpdateControl(bfName, bfValue))
            {
                genericUpdateControl(bfName, bfValue);
            }
            handleControlDependencies(bfName, bfValue);
        }

        

        /// <summary>
        /// Empty hook that derived forms override to show or hide controls for test mode or a
        /// variant.
        /// </summary>
        virtual public void UpdateComponentVisibility( Boolean testModeActivated, string variant = null)
        {

        }

        /// <summary>
        /// Return true after setting the control yourself, and genericUpdateControl is skipped.
        /// </summary>
        virtual protected bool customUpdateControl(string bfName, int value) {return false; }
        /// <summary>
        /// Return true after raising BitFieldChanged yourself and setting value. The helper
        /// converters below raise the event, so they suit this override.
        /// </summary>
        virtual protected bool customEventHandler(object sender, string bfName, out int value){ value = 0; return false;}

        /// <summary>
        /// Called after every update and every user change, with the field value widened to Int64.
        /// </summary>
        virtual protected void handleControlDependencies(string bfName, Int64 data) { }

        /// <summary>
        /// Called on Enter in a mapped text box, after the value has been sent and before the hex
        /// part is reselected.
        /// </summary>
        virtual protected Boolean customTextBoxHandler(object sender) { return false; }

        /// <summary>
        /// The base returns false, so no field is locked unless a derived form says so.
        /// </summary>
        virtual protected Boolean checkBitFieldHasRestrictions(string bfName, string restrictionBitFieldName)
        {
            return false;
        }

        /// <summary>
        /// Walks the top-level controls. Both kinds of group box are searched at any depth. Other
        /// containers, such as panels, are treated as single controls, so their children are not
        /// searched. It must run only once: a second run adds the same text boxes to textBox_Dict
        /// again, and Add throws on the repeated name.
        /// </summary>
        protected  void parseFormForControls()
        {
            //Parse first level of controls looking for GroupBox
            foreach (Control comp in Controls)
            {
                GroupBox grp = comp as GroupBox;
                if (grp != null)
                {
                    parseGroupBox(grp.Controls);
                }
                else
                {
                    WelrevexGroupBox mgrp = comp as WelrevexGroupBox;
                    if (mgrp != null)
                    {
                        parseGroupBox(mgrp.Controls);
                    }
                    else
                    { //Not a group box, parse control directly
                        parseControls(comp);
                    }
                }
            }
            // Look for TextBoxes
            foreach (KeyValuePair<string, TextBox> tb in textBox_Dict)
            {
                // When another control already has this name, the text box stays only in
                // textBox_Dict. It then gets the Enter and click handlers but not
                // welrevexControl_Changed, and updates go to the other control.
                if (controls_Dict.ContainsKey(tb.Key) == false)
                {
                    controls_Dict.Add(tb.Key, tb.Value);
                }
            
            
            }
        }

        /// <summary>
        /// Recursion lets group boxes nested inside group boxes be mapped too.
        /// </summary>
        private void parseGroupBox(Control.ControlCollection gbox)
        {
            foreach (Control comp in gbox)
            {
                GroupBox grp = comp as GroupBox;
                if (grp != null)
                {
                    parseGroupBox(grp.Controls);
                }
                else
                {
                    WelrevexGroupBox mgrp = comp as WelrevexGroupBox;
                    if (mgrp != null)
                    {
                        parseGroupBox(mgrp.Controls);
                    }
                    else
                    { //Not a group box, parse control directly
                        parseControls(comp);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a supported control by its Tag. A null or whitespace-only Tag means the control has
        /// no field and is skipped.
        /// </summary>
        private void parseControls(Control comp)
        {
            String bfName;  //Tag string from control
            
            //--- Welrevex Checkbox and Togglebutton
            if (comp is WelrevexCheckBox)
            {
                if (((WelrevexCheckBox)comp).Tag == null || ((WelrevexCheckBox)comp).Tag.ToString().Trim() == "")
                {
                    return; //nothing to do if the tag is empty; no bitfield to map
                }
                else
                {
                    bfName = ((WelrevexCheckBox)comp).Tag.ToString();
                }
            }
            else if (comp is WelrevexToggleButton)
            {
                if (((WelrevexToggleButton)comp).Tag == null || ((WelrevexToggleButton)comp).Tag.ToString().Trim() == "")
                {
                    return; //nothing to do if the tag is empty; no bitfield to map
                }
                else
                {
                    bfName = ((WelrevexToggleButton)comp).Tag.ToString();
                }
            }


            //---Welrevex Combo Box

            else if (comp is WelrevexComboBox)
            {
                if (((WelrevexComboBox)comp).Tag == null || ((WelrevexComboBox)comp).Tag.ToString().Trim() == "")
                {
                    return; //nothing to do if the tag is empty; no bitfield to map
                }
                else
                {
                    bfName = ((WelrevexComboBox)comp).Tag.ToString();
                }
            }

            //--- Welrevex Radio Button

            else if (comp is WelrevexRadioButton)
            {
                if (((WelrevexRadioButton)comp).Tag == null || ((WelrevexRadioButton)comp).Tag.ToString().Trim() == "")
                {
                    return; //nothing to do if the tag is empty; no bitfield to map
                }
                else
                {
                    bfName = ((WelrevexRadioButton)comp).Tag.ToString();
                }
            }

            //---Welrevex Track Bar

            else if (comp is WelrevexHTrackBar)
            {
                if (((WelrevexHTrackBar)comp).Tag == null || ((WelrevexHTrackBar)comp).Tag.ToString().Trim() == "")
                {
                    return; //nothing to do if the tag is empty; no bitfield to map
                }
                else
                {
                    bfName = ((WelrevexHTrackBar)comp).Tag.ToString();
                }
            }

            // ---Welrevex Numeric Up Down

            else if (comp is WelrevexNumericUpDown)
            {
                if (((WelrevexNumericUpDown)comp).Tag == null || ((WelrevexNumericUpDown)comp).Tag.ToString().Trim() == "")
                {
                    return; //nothing to do if the tag is empty; no bitfield to map
                }
                else
                {
                    bfName = ((WelrevexNumericUpDown)comp).Tag.ToString();
                }
            }

            //---.NET Textbox

            else if (comp is TextBox)
            {
                // Read-only text boxes are left for a derived form to map by hand.
                if (((TextBox)comp).ReadOnly == true)
                {
                    return; //textboxes to be added manually
                }


                if (((TextBox)comp).Tag == null || ((TextBox)comp).Tag.ToString().Trim() == "")
                {
                    return; //nothing to do if the tag is empty; no bitfield to map
                }
                else
                {
                    bfName = ((TextBox)comp).Tag.ToString();
                    // Editable text boxes go only to textBox_Dict here and return early.
                    // parseFormForControls merges them into controls_Dict afterwards.
                    textBox_Dict.Add(bfName, (TextBox)comp);
                    return;
                }
            }

            // ---Welrevex Button 

            else if (comp is WelrevexButton)
            {
                if (((WelrevexButton)comp).Tag == null || ((WelrevexButton)comp).Tag.ToString().Trim() == "")
                {
                    return; //nothing to do if the tag is empty; no bitfield to map
                }
                else
                {
                    bfName = ((WelrevexButton)comp).Tag.ToString();
                }
            }

            else
            { //Unsupported control type
                return;
            }

            // A later control with a name already taken is ignored. For a radio group, the first
            // tagged button found stands for the whole group.
            if (!controls_Dict.ContainsKey(bfName))
            {
                controls_Dict.Add(bfName, comp);
            }
        }

        /// <summary>
        /// Maps each grid cell to the name formed by joining the row Tag and the column Tag. For
        /// example, row Tag "A" and column Tag "B" give "AB". Every key points to the same grid, so
        /// only a derived customUpdateControl can update cells, because genericUpdateControl has no
        /// branch for grids. Rows and columns of included cells need non-null Tags, or ToString
        /// throws.
        /// </summary>
        protected void parseDataGridView(System.Windows.Forms.DataGridView dgv, List<Tuple<int, int>> rowColExclusions = null)
        {
            //Parse datagridview looking for  row and col tags with bitfield names
            for (int c = 0; c < dgv.ColumnCount; c++)
            {

                for (int r = 0; r < dgv.RowCount; r++)
                {
                    //--- Check if this is an excluded row/col cell that shouldn't be added to dictionary
                    // or the bit field wont be aligned with the rest.
                    if ((rowColExclusions == null) ||
                        (rowColExclusions.Any(x => x.Item1 == r && x.Item2 == c) == false))
                    { 
                        string bfName = dgv.Rows[r].Tag.ToString() + dgv.Columns[c].Tag.ToString();
                        if (!controls_Dict.ContainsKey(bfName))
                        {
                            controls_Dict.Add(bfName, dgv);
                        }
                    }
                }
            }
        }

        protected void RaiseBitFieldChanged(string bfName, Int32 value)
        {
            // When there is no subscriber, nothing happens.
            BitFieldChanged?.Invoke(this, bfName, value);
        }

        protected Boolean RaiseRequestBitFieldRead(string bfName, out Int32 value)
        {
            // With several subscribers, the return value and out value come from the last handler
            // invoked.
            if (RequestBitFieldRead != null) {return RequestBitFieldRead(this, bfName, out value);}
            else { value = 0; return false; }
        }

        //---Generic handler that gets value from control, converts to register term, and call ChangeBitFieldEH
        protected Boolean genericEventHandler(object sender, string bfName, out int value) 
        {
            //---Welrevex Checkbox and Togglebutton
            //---Get the value from control - for checkbox
            if (sender is WelrevexCheckBox)
            {
                // A checked box sends 1 and an unchecked box sends 0.
                value = ((WelrevexCheckBox)sender).Checked ? 1 : 0;
                RaiseBitFieldChanged(bfName, value);
            }
            else if (sender is WelrevexToggleButton)
            {
                value = ((WelrevexToggleButton)sender).Checked ? 1 : 0;
                RaiseBitFieldChanged(bfName, value); 
            }
            

            //---Welrevex Combo Box
            else if (sender is WelrevexComboBox)
            { //---Pass set value
                // Sends the raw list index, which is -1 when nothing is selected.
                value = ((WelrevexComboBox)sender).SelectedIndex;
                RaiseBitFieldChanged(bfName, value);
            }

            //---Welrevex Radio Button
            else if (sender is WelrevexRadioButton)
            {
                //--- Loop through radio buttons as group
                if (((WelrevexRadioButton)sender).Checked)
                {
                    // The TabIndex of the checked button is the field value, so the tab order
                    // within a group encodes the values. Example: the checked button with TabIndex
                    // 2 sends 2. An unchecked sender raises nothing and reports false.
                    value = ((WelrevexRadioButton)sender).TabIndex;
                    RaiseBitFieldChanged(bfName, value);
                }
                else { value = 0; return false; }
            }

            //---Welrevex Track Bar
            else if (sender is WelrevexHTrackBar)
            {
                value = ((WelrevexHTrackBar)sender).Value;
                RaiseBitFieldChanged(bfName, value);
            }

            //---.NET Textbox
            else if (sender is TextBox)
            {
                try
                {
                    TextBox tb = (TextBox)sender;
                                        // Base 16 parsing accepts an optional "0x" prefix, so
                                        // "0x1F" gives 31. The parse failures caught below show a
                                        // message and raise nothing.
                                        value = Convert.ToInt32(tb.Text, 16);
                    RaiseBitFieldChanged(bfName, value);
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentOutOfRangeException)
                {
                    MessageBox.Show("Enter value in hexadecimal format");
                    value = 0;
                    return false;
                }
            }
            else if (sender is WelrevexNumericUpDown)
            {
                value = ((WelrevexNumericUpDown)sender).Value;
                RaiseBitFieldChanged(bfName, value);
            }

            else
            { //Unsupported control type
                
                // Grids and other types raise nothing and report false.
                value = 0;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps a list whose first entry stands for minValue. Example: minValue 2 and index 3 send
        /// 5.
        /// </summary>
        protected void welrevexComboBoxEvent_Offset(object sender, int minValue, out int value)
        {
            WelrevexComboBox comp = (WelrevexComboBox)sender;
            string bfName = ((Control)comp).Tag.ToString();

            value = comp.SelectedIndex + minValue;

            RaiseBitFieldChanged(bfName, value);
        }

        /// <summary>
        /// Maps a list that leaves out the values vSkipRange[0] to vSkipRange[1]. With {4,6},
        /// indexes 0 to 3 send themselves and index 4 sends 4 + 3 = 7.
        /// </summary>
        protected void welrevexComboBoxEvent_SkipSeqValues(object sender, int[] vSkipRange, out int value)
        {
            WelrevexComboBox comp = (WelrevexComboBox)sender;
            string bfName = ((Control)comp).Tag.ToString();
            if (comp.SelectedIndex > vSkipRange[0] - 1)
            {
                value = comp.SelectedIndex + (vSkipRange[1] - vSkipRange[0] + 1);
            }
            else
            {
                value = comp.SelectedIndex;
            }

            RaiseBitFieldChanged(bfName, value);
        }

        /// <summary>
        /// Combines the offset and the gap. With minValue 2 and {4,6}, the threshold is index &gt;
        /// 1, so index 1 sends 3 and index 2 sends 2 + 3 + 2 = 7.
        /// </summary>
        protected void welrevexComboBoxEvent_Offset_SkipSeqValues(object sender, int minValue, int[] vSkipRange, out int value)
        {
            WelrevexComboBox comp = (WelrevexComboBox)sender;
            string bfName = ((Control)comp).Tag.ToString();
            if (comp.SelectedIndex > vSkipRange[0] - 1 - minValue)
            {
                value = comp.SelectedIndex + (vSkipRange[1] - vSkipRange[0] + 1) + minValue;
            }
            else
            {
                value = comp.SelectedIndex + minValue;
            }

            RaiseBitFieldChanged(bfName, value);
        }

        /// <summary>
        /// Each list step is worth factor. Example: index 3 with factor 4 sends 12.
        /// </summary>
        protected void welrevexComboBoxEvent_Factor(object sender, int factor, out int value)
        {
            WelrevexComboBox comp = (WelrevexComboBox)sender;
            string bfName = ((Control)comp).Tag.ToString();

            value = comp.SelectedIndex * factor;

            RaiseBitFieldChanged(bfName, value);
        }

        /// <summary>
        /// Reverses the slider direction. With Maximum 15 and the slider at 12, it sends 3. Minimum
        /// is not used.
        /// </summary>
        protected void welrevexTrackBarHEvent_Invert(object sender, out int value)
        {
            WelrevexHTrackBar comp = (WelrevexHTrackBar)sender;
            string bfName = ((Control)comp).Tag.ToString();

            value = comp.Maximum - comp.Value;

            RaiseBitFieldChanged(bfName, value);
        }

        

        //---Generic update function to set control value to correct register value
        protected Boolean genericUpdateControl(string bfName, int value)
        {
            // Callers check ContainsKey first, so the indexer finds the control.
            Control comp = controls_Dict[bfName];

            // Only the value 1 checks the box. Any other value, such as 2, clears it.
            if (comp is WelrevexCheckBox)
            { //---Pass value (uint)
                ((WelrevexCheckBox)comp).Checked = (value == 1) ? true : false;
            }
            else if (comp is WelrevexToggleButton)
            {
                ((WelrevexToggleButton)comp).Checked = (value == 1) ? true : false;
            }

            else if (comp is WelrevexComboBox)
            { //---Pass set value
                ((WelrevexComboBox)comp).SelectedIndex = value;
            }

            else if (comp is WelrevexRadioButton)
            { //---Loop through radio buttons in prompt as a group
                // Checks the sibling whose TabIndex equals value, matching the TabIndex encoding
                // in genericEventHandler. If no sibling matches, every radio button in the group
                // is cleared.
                foreach (Control ctl in comp.Parent.Controls)
                {
                    if (ctl is WelrevexRadioButton)
                    {
                        if (((WelrevexRadioButton)ctl).TabIndex == value)
                        {
                            ((WelrevexRadioButton)ctl).Checked = true;
                            break; //Break out when button found. Other buttons should be false.
                        }
                        else
                        {
                            ((WelrevexRadioButton)ctl).Checked = false;
                        }
                    }
                }
            }

            else if (comp is WelrevexHTrackBar)
            {
                ((WelrevexHTrackBar)comp).Value = value;
            }

            else if (comp is TextBox)
            { //---Convert to ASCII hex
                // Pads the hex digits to fit the even-rounded MaxLength after the "0x" prefix.
                // Example: MaxLength 6 uses "X4", so 31 shows as "0x001F". A length outside the
                // cases leaves the text unchanged and still returns true.
                int charLength;

                if (((TextBox)comp).MaxLength % 2 > 0)
                {
                    charLength = ((TextBox)comp).MaxLength + 1;
                }
                else
                {
                    charLength = ((TextBox)comp).MaxLength;
                }

                switch (charLength)
                {
                    case 2:
                        ((TextBox)comp).Text = ("0x" + value.ToString("X2"));
                        break;
                    case 4:
                        ((TextBox)comp).Text = ("0x" + value.ToString("X2"));
                        break;
                    case 6:
                        ((TextBox)comp).Text = ("0x" + value.ToString("X4"));
                        break;
                    case 8:
                        ((TextBox)comp).Text = ("0x" + value.ToString("X6"));
                        break;
                    case 10:
                        ((TextBox)comp).Text = ("0x" + value.ToString("X8"));
                        break;
                    case 12:
                        ((TextBox)comp).Text = ("0x" + value.ToString("X10"));
                        break;
                    case 14:
                        ((TextBox)comp).Text = ("0x" + value.ToString("X12"));
                        break;
                    case 16:
                        ((TextBox)comp).Text = ("0x" + value.ToString("X14"));
                        break;
                    default:
                        break;
                }

            }
            else if (comp is WelrevexNumericUpDown)
            {
                ((WelrevexNumericUpDown)comp).Value = value;
            }
            else
            { //Unsupported control type

                // UpdateBitField ignores this false result, so an unsupported control is silently
                // left unchanged.
                return false;
            }

            return true;
        }

        /// <summary>
        /// All values at or below minValue share one list entry at index. Example: minValue 3 and
        /// index 0 give index 0 for value 1 and index 2 for value 5.
        /// </summary>
        protected void updateWelrevexCombobBox_MinValue_DuplicateIndex(object comp, int value, int minValue, int index)
        {
            if (value <= minValue)
            {
                ((WelrevexComboBox)comp).SelectedIndex = index;
            }
            else
            {
                ((WelrevexComboBox)comp).SelectedIndex = value - minValue;
            }
        }

        /// <summary>
        /// All values at or above maxValue share the entry at index, and lower values select their
        /// own index. Example: maxValue 7 and index 7 give index 7 for value 9.
        /// </summary>
        protected void updateWelrevexCombobBox_MaxValue_DuplicateIndex(object comp, int value, int maxValue, int index)
        {
            if (value >= maxValue)
            {
                ((WelrevexComboBox)comp).SelectedIndex = index;
            }
            else
            {
                ((WelrevexComboBox)comp).SelectedIndex = value;
            }
        }

        /// <summary>
        /// Values above maxValue have no entry and clear the selection. Other values are used as
        /// the index.
        /// </summary>
        protected void updateWelrevexComboBox_MaxValue_ClearSel(object comp, int value, int maxValue)
        {
            if (value > maxValue)
            {
                ((WelrevexComboBox)comp).SelectedIndex = -1;
            }
            else
            {
                ((WelrevexComboBox)comp).SelectedIndex = value;
            }
        }

        /// <summary>
        /// Values at or below minValue clear the selection. Higher values are used as the index
        /// directly, with no offset.
        /// </summary>
        protected void updateWelrevexComboBox_MinValue_ClearSel(object comp, int value, int minValue)
        {
            if (value <= minValue)
            {
                ((WelrevexComboBox)comp).SelectedIndex = -1;
            }
            else
            {
                ((WelrevexComboBox)comp).SelectedIndex = value;
            }
        }

        /// <summary>
        /// Inverse of welrevexComboBoxEvent_Offset. With minValue 2, value 5 selects index 3.
        /// </summary>
        protected void updateWelrevexComboBox_Offset(object comp, int value, int minValue)
        {
            ((WelrevexComboBox)comp).SelectedIndex = value - minValue;
        }

        /// <summary>
        /// The gap is vRange[1] - vRange[0] + 1 values wide, and that width is taken off every
        /// value above it.
        /// </summary>
        protected void updateWelrevexComboBox_ValueRange_ClearSel(object comp, int value, int[] vRange)
        {
            // Inverse of welrevexComboBoxEvent_SkipSeqValues. With {4,6}, values 4 to 6 have no list
            // entry and clear the selection, and value 7 selects index 4.
            if (value >= vRange[0] && value <= vRange[1])
            {
                ((WelrevexComboBox)comp).SelectedIndex = -1;
            }
            else if (value > vRange[1])
            {
                ((WelrevexComboBox)comp).SelectedIndex = value - (vRange[1] - vRange[0] + 1);
            }
            else
            {
                ((WelrevexComboBox)comp).SelectedIndex = value;
            }
        }

        /// <summary>
        /// Both bounds are inclusive. With minValue 2 and maxValue 9, value 1 clears, value 5
        /// selects 3 and value 10 clears.
        /// </summary>
        protected void updateWelrevexComboBox_Offset_MaxValue_ClearSel(object comp, int value,
            int minValue, int maxValue)
        {
            if (value > maxValue)
            {
                ((WelrevexComboBox)comp).SelectedIndex = -1;
            }
            else if (value < minValue)
            {
                ((WelrevexComboBox)comp).SelectedIndex = -1;
            }
            else
            {
                ((WelrevexComboBox)comp).SelectedIndex = value - minValue;
            }
        }

        /// <summary>
        /// Inverse of welrevexComboBoxEvent_Factor: value 12 with factor 4 selects index 3. Integer
        /// division drops any remainder.
        /// </summary>
        protected void updateWelrevexComboBox_Factor(object comp, int value, int factor)
        {
            // A zero factor leaves the current selection unchanged instead of dividing by zero.
            if (factor == 0)
            {
                return;
            }
            ((WelrevexComboBox)comp).SelectedIndex = value / factor;
        }

        protected void updateWelrevexComboBox_Offset_MaxValue_ClearSel_ValueRange_ClearSel(object comp, int value,
            int minValue, int maxValue, int[] vRange)
        {
            // Inverse of welrevexComboBoxEvent_Offset_SkipSeqValues. With minValue 2 and {4,6}, value
            // 7 selects 7 - 3 - 2 = 2. Values 4 to 6, below 2 or above maxValue clear the
            // selection.
            if (value >= vRange[0] && value <= vRange[1])
            {
                ((WelrevexComboBox)comp).SelectedIndex = -1;
            }
            else if (value > vRange[1])
            {
                // Above the gap, only maxValue can clear the selection.
                if (value > maxValue)
                {
                    ((WelrevexComboBox)comp).SelectedIndex = -1;
                }
                else
                {
                    ((WelrevexComboBox)comp).SelectedIndex = value - (vRange[1] - vRange[0] + 1) - minValue;
                }
            }
            else
            {
                // Below the gap, only minValue can clear the selection.
                if (value < minValue)
                {
                    ((WelrevexComboBox)comp).SelectedIndex = -1;
                }
                else
                {
                    ((WelrevexComboBox)comp).SelectedIndex = value - minValue;
                }
            }
        }

        /// <summary>
        /// An out-of-range value parks the slider at Maximum and hides the ticks to mark that it is
        /// not a real position. An in-range value shows the ticks again. Example: maxValue 10 and
        /// value 12 give Maximum with no ticks.
        /// </summary>
        protected void updateWelrevexTrackBar_MaxValue_ClearSel(object comp, int value, int maxValue)
        {
            if (value > maxValue)
            {
                ((WelrevexHTrackBar)comp).Value = ((WelrevexHTrackBar)comp).Maximum;
                ((WelrevexHTrackBar)comp).TicksVisible = false;
            }
            else
            {
                ((WelrevexHTrackBar)comp).Value = value;
                ((WelrevexHTrackBar)comp).TicksVisible = true;
            }
        }

        protected void updateWelrevexTrackBarInv_MaxValue_ClearSel(object comp, int value, int maxValue)
        {
            // Inverse of welrevexTrackBarHEvent_Invert: value 3 with Maximum 15 puts the slider at
            // 12. An out-of-range value parks it at Minimum with ticks hidden.
            if (value > maxValue)
            {
                ((WelrevexHTrackBar)comp).Value = ((WelrevexHTrackBar)comp).Minimum;
                ((WelrevexHTrackBar)comp).TicksVisible = false;
            }
            else
            {
                ((WelrevexHTrackBar)comp).Value = ((WelrevexHTrackBar)comp).Maximum - value;
                ((WelrevexHTrackBar)comp).TicksVisible = true;
            }
        }

        // Welrevex Numeric Up Down
        protected void updateWelrevexNumericUpDown_Float_Factor(object comp, int value, double factor)
        {
            ((WelrevexNumericUpDown)comp).ValueFloat = (double)value * factor;
        }

        
        /// <summary>
        /// Standard form disposal. components is released only on a disposing call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // designer code is segregated in this region

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BlockForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(471, 317);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BlockForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.VisibleChanged += new System.EventHandler(this.Form_VisibleChanged);
            this.ResumeLayout(false);

        }
    }
}
