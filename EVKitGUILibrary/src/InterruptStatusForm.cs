using System.Collections.Generic;
using System.Windows.Forms;

namespace EVKitGUILibrary
{
    /// <summary>
    /// Base of the interrupt status panels that EVKitGUI.SetupInterruptStatus embeds. A panel
    /// raises these events to change or read bit fields; EVKitGUI does the bus access.
    /// </summary>
    public class InterruptStatusForm : Form
    {
        public event BitFieldChangedHandler BitFieldChanged;
        public event BitFieldsChangedHandler BitFieldsChanged;
        public event RequestBitFieldReadHandler RequestBitFieldRead;
        public event RequestBitFieldsReadHandler RequestBitFieldsRead;

        /// <summary>
        /// Redraws the panel from GlobalBFC.BFC.
        /// </summary>
        public virtual void updateInterruptPanel() { }

        public virtual void SetReadEnable(bool status) { }

        protected void RaiseBitFieldChangedEvent(string name, int value)
        {
            BitFieldChanged?.Invoke(this, name, value);
        }

        protected void RaiseBitFieldsChangedEvent(List<BitFieldNameValuePair> bitFields)
        {
            BitFieldsChanged?.Invoke(this, bitFields);
        }

        // With no subscriber, these report failure and leave the values empty.
        protected bool RaiseRequestBitFieldReadEvent(string name, out int value)
        {
            value = 0;
            return RequestBitFieldRead != null && RequestBitFieldRead(this, name, out value);
        }

        protected bool RaiseRequestBitFieldsReadEvent(List<string> names, out List<BitFieldNameValuePair> values)
        {
            values = new List<BitFieldNameValuePair>();
            return RequestBitFieldsRead != null && RequestBitFieldsRead(this, names, out values);
        }
    }
}
