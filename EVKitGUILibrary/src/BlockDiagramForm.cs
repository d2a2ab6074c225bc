using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EVKitGUILibrary
{
    /// <summary>
    /// Base of a part's block diagram. It keeps the part's block dialogs (BlockForm) by class name,
    /// opens the one a clicked picture's Tag names, and hands every change or read request of a
    /// dialog on to EVKitGUI, which does the bus access. Derived diagrams override the image and
    /// label hooks.
    /// </summary>
    public class BlockDiagramForm : Form
    {
        protected Dictionary<string, BlockForm> dict_FormName_to_FormObject = new Dictionary<string, BlockForm>();

        public event BitFieldChangedHandler BitFieldChanged;
        public event RequestBitFieldReadHandler RequestBitFieldRead;
        public event I2CGroupAddressEnableChangedHandler I2CGroupAddressEnableChanged;

        /// <summary>
        /// Keys are the class names, which the pictures' Tags use.
        /// </summary>
        protected void StoreBlockForms(List<BlockForm> blockForms)
        {
            foreach (BlockForm blockForm in blockForms)
            {
                dict_FormName_to_FormObject.Add(blockForm.GetType().Name, blockForm);
                blockForm.BitFieldChanged += blockForm_BitFieldChanged;
                blockForm.RequestBitFieldRead += blockForm_RequestBitFieldRead;
            }
        }

        private void blockForm_BitFieldChanged(object sender, string name, int value)
        {
            updateBlockImage(name, value);
            BitFieldChanged?.Invoke(sender, name, value);
            updateOtherDialogs(sender, name, value);
        }

        private bool blockForm_RequestBitFieldRead(object sender, string name, out int value)
        {
            value = 0;
            bool read = RequestBitFieldRead != null && RequestBitFieldRead(sender, name, out value);
            if (read)
                updateOtherDialogs(sender, name, value);
            return read;
        }

        /// <summary>
        /// Redraws every dialog and picture from GlobalBFC.BFC.
        /// </summary>
        public void UpdateAllBitFields()
        {
            foreach (BlockForm blockForm in dict_FormName_to_FormObject.Values)
            {
                blockForm.UpdateAllBitFields();
            }
            updateBlockImagesFromBFC();
        }

        /// <summary>
        /// Names the register grids show that are not bit fields (renamed ones) are skipped.
        /// </summary>
        public void UpdateBitField(string bfName)
        {
            if (!GlobalBFC.BFC.name_to_BitField_Dict.ContainsKey(bfName))
                return;

            foreach (BlockForm blockForm in dict_FormName_to_FormObject.Values)
            {
                blockForm.UpdateBitField(bfName);
            }
            updateBlockImageFromBFC(bfName);
        }

        public void UpdateDialogComponentsVisibility()
        {
            foreach (BlockForm blockForm in dict_FormName_to_FormObject.Values)
            {
                blockForm.UpdateComponentVisibility(Audio.Universals.testRegisterShown);
            }
        }

        public virtual void SetAddrLabel(string addrLabel) { }

        public virtual void UpdateBlockImage_DevConnected(bool devConnected) { }

        /// <summary>
        /// Opens the dialog the picture's Tag names; pictures with an empty Tag open nothing.
        /// </summary>
        protected virtual void pictureBoxDiag_Click(object sender, EventArgs e)
        {
            BlockForm blockForm;
            if (dict_FormName_to_FormObject.TryGetValue(Convert.ToString(((Control)sender).Tag), out blockForm))
            {
                blockForm.Show();
                blockForm.Activate();
            }
        }

        /// <summary>
        /// The picture's Tag names a one-bit field, which is switched between 0 and 1.
        /// </summary>
        protected virtual void pictureBoxToggle_Click(object sender, EventArgs e)
        {
            string bfName = Convert.ToString(((Control)sender).Tag);
            int value = (GlobalBFC.BFC.name_to_BitField_Dict[bfName].BitFieldBitsValue == 1) ? 0 : 1;
            blockForm_BitFieldChanged(sender, bfName, value);
        }

        /// <summary>
        /// Called after a dialog changed or read a bit field that other dialogs may show too.
        /// </summary>
        protected virtual void updateOtherDialogs(object sender, string bfName, int value) { }

        protected virtual void updateBlockImage(string bfName, int value) { }

        protected virtual void updateBlockImageFromBFC(string bfName) { }

        protected virtual void updateBlockImagesFromBFC() { }
    }
}
