namespace MAX98396
{
    partial class FormDiagramHZ21
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDiagramHZ21));
            this.panelRoute = new System.Windows.Forms.Panel();
            this.pictureBoxABP = new System.Windows.Forms.PictureBox();
            this.pictureBoxTHERM = new System.Windows.Forms.PictureBox();
            this.pictureBoxBPEATTN = new System.Windows.Forms.PictureBox();
            this.pictureBoxBPE = new System.Windows.Forms.PictureBox();
            this.pictureBoxIMON = new System.Windows.Forms.PictureBox();
            this.pictureBoxTHERMATTN = new System.Windows.Forms.PictureBox();
            this.pictureBoxDMON = new System.Windows.Forms.PictureBox();
            this.pictureBoxDAC = new System.Windows.Forms.PictureBox();
            this.pictureBoxSPK = new System.Windows.Forms.PictureBox();
            this.pictureBoxMEASADC = new System.Windows.Forms.PictureBox();
            this.pictureBoxDHT = new System.Windows.Forms.PictureBox();
            this.pictureBoxVMON = new System.Windows.Forms.PictureBox();
            this.pictureBoxICC = new System.Windows.Forms.PictureBox();
            this.pictureBoxVolume = new System.Windows.Forms.PictureBox();
            this.pictureBoxPCM = new System.Windows.Forms.PictureBox();
            this.pictureBoxDHTATTN = new System.Windows.Forms.PictureBox();
            this.pictureBoxTMON = new System.Windows.Forms.PictureBox();
            this.pictureBoxADCMUX = new System.Windows.Forms.PictureBox();
            this.pictureBoxIRQ = new System.Windows.Forms.PictureBox();
            this.pictureBoxCMON = new System.Windows.Forms.PictureBox();
            this.labelAddr = new System.Windows.Forms.Label();
            this.pictureBoxI2C = new System.Windows.Forms.PictureBox();
            this.pictureBoxPlayback = new System.Windows.Forms.PictureBox();
            this.panelRoute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxABP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTHERM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPEATTN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIMON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTHERMATTN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDMON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDAC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSPK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMEASADC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDHT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVMON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxICC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPCM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDHTATTN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTMON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxADCMUX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIRQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCMON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI2C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlayback)).BeginInit();
            this.SuspendLayout();
            // 
            // panelRoute
            // 
            this.panelRoute.BackColor = System.Drawing.Color.Transparent;
            this.panelRoute.BackgroundImage = global::MAX98396.Properties.Resources.MAX98396_block_diagram_NoBlocks;
            resources.ApplyResources(this.panelRoute, "panelRoute");
            this.panelRoute.Controls.Add(this.pictureBoxABP);
            this.panelRoute.Controls.Add(this.pictureBoxTHERM);
            this.panelRoute.Controls.Add(this.pictureBoxBPEATTN);
            this.panelRoute.Controls.Add(this.pictureBoxBPE);
            this.panelRoute.Controls.Add(this.pictureBoxIMON);
            this.panelRoute.Controls.Add(this.pictureBoxTHERMATTN);
            this.panelRoute.Controls.Add(this.pictureBoxDMON);
            this.panelRoute.Controls.Add(this.pictureBoxDAC);
            this.panelRoute.Controls.Add(this.pictureBoxSPK);
            this.panelRoute.Controls.Add(this.pictureBoxMEASADC);
            this.panelRoute.Controls.Add(this.pictureBoxDHT);
            this.panelRoute.Controls.Add(this.pictureBoxVMON);
            this.panelRoute.Controls.Add(this.pictureBoxICC);
            this.panelRoute.Controls.Add(this.pictureBoxVolume);
            this.panelRoute.Controls.Add(this.pictureBoxPCM);
            this.panelRoute.Controls.Add(this.pictureBoxDHTATTN);
            this.panelRoute.Controls.Add(this.pictureBoxTMON);
            this.panelRoute.Controls.Add(this.pictureBoxADCMUX);
            this.panelRoute.Controls.Add(this.pictureBoxIRQ);
            this.panelRoute.Controls.Add(this.pictureBoxCMON);
            this.panelRoute.Controls.Add(this.labelAddr);
            this.panelRoute.Controls.Add(this.pictureBoxI2C);
            this.panelRoute.Controls.Add(this.pictureBoxPlayback);
            this.panelRoute.Name = "panelRoute";
            // 
            // pictureBoxABP
            // 
            this.pictureBoxABP.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxABP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxABP.Image = global::MAX98396.ImagesInteractive.ABP_InteractiveDisabled;
            resources.ApplyResources(this.pictureBoxABP, "pictureBoxABP");
            this.pictureBoxABP.Name = "pictureBoxABP";
            this.pictureBoxABP.TabStop = false;
            this.pictureBoxABP.Tag = "ABPForm";
            this.pictureBoxABP.Click += new System.EventHandler(this.pictureBoxDiag_Click);
            // 
            // pictureBoxTHERM
            // 
            this.pictureBoxTHERM.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTHERM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxTHERM.Image = global::MAX98396.ImagesInteractive.THERM_InteractiveDisabled;
            resources.ApplyResources(this.pictureBoxTHERM, "pictureBoxTHERM");
            this.pictureBoxTHERM.Name = "pictureBoxTHERM";
            this.pictureBoxTHERM.TabStop = false;
            this.pictureBoxTHERM.Tag = "THERMForm";
            this.pictureBoxTHERM.Click += new System.EventHandler(this.pictureBoxDiag_Click);
            // 
            // pictureBoxBPEATTN
            // 
            this.pictureBoxBPEATTN.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBPEATTN.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxBPEATTN.Image = global::MAX98396.ImagesStatic.GAIN_StaticDisabled;
            resources.ApplyResources(this.pictureBoxBPEATTN, "pictureBoxBPEATTN");
            this.pictureBoxBPEATTN.Name = "pictureBoxBPEATTN";
            this.pictureBoxBPEATTN.TabStop = false;
            this.pictureBoxBPEATTN.Tag = "";
            // 
            // pictureBoxBPE
            // 
            this.pictureBoxBPE.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBPE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxBPE.Image = global::MAX98396.ImagesInteractive.BPE_InteractiveDisabled;
            resources.ApplyResources(this.pictureBoxBPE, "pictureBoxBPE");
            this.pictureBoxBPE.Name = "pictureBoxBPE";
            this.pictureBoxBPE.TabStop = false;
            this.pictureBoxBPE.Tag = "BPEForm";
            this.pictureBoxBPE.Click += new System.EventHandler(this.pictureBoxDiag_Click);
            // 
            // pictureBoxIMON
            // 
            this.pictureBoxIMON.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxIMON.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxIMON.Image = global::MAX98396.ImagesInteractive.IMON_InteractiveDisabled;
            resources.ApplyResources(this.pictureBoxIMON, "pictureBoxIMON");
            this.pictureBoxIMON.Name = "pictureBoxIMON";
            this.pictureBoxIMON.TabStop = false;
            this.pictureBoxIMON.Tag = "IVADCForm";
            this.pictureBoxIMON.Click += new System.EventHandler(this.pictureBoxDiag_Click);
            // 
            // pictureBoxTHERMATTN
            // 
            this.pictureBoxTHERMATTN.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTHERMATTN.Image = global::MAX98396.ImagesStatic.GAIN_StaticDisabled;
            resources.ApplyResources(this.pictureBoxTHERMATTN, "pictureBoxTHERMATTN");
            this.pictureBoxTHERMATTN.Name = "pictureBoxTHERMATTN";
            this.pictureBoxTHERMATTN.TabStop = false;
            this.pictureBoxTHERMATTN.Tag = "";
            // 
            // pictureBoxDMON
            // 
            this.pictureBoxDMON.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBoxDMON, "pictureBoxDMON");
            this.pictureBoxDMON.Name = "pictureBoxDMON";
            this.pictureBoxDMON.TabStop = false;
            this.pictureBoxDMON.Tag = "DMONForm";
            this.pictureBoxDMON.Click += new System.EventHandler(this.pictureBoxDiag_Click);
            // 
            // pictureBoxDAC
            // 
            this.pictureBoxDAC.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxDAC.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxDAC.Image = global::MAX98396.ImagesStatic.DAC_StaticDisabled;
            resources.ApplyResources(this.pictureBoxDAC, "pictureBoxDAC");
            this.pictureBoxDAC.Name = "pictureBoxDAC";
            this.pictureBoxDAC.TabStop = false;
            this.pictureBoxDAC.Tag = "";
            // 
            // pictureBoxSPK
            // 
            this.pictureBoxSPK.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxSPK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSPK.Image = global::MAX98396.ImagesInteractive.AMP_InteractiveDisabled;
            resources.ApplyResources(this.pictureBoxSPK, "pictureBoxSPK");
            this.pictureBoxSPK.Name = "pictureBoxSPK";
            this.pictureBoxSPK.TabStop = false;
            this.pictureBoxSPK.Tag = "AMPForm";
            this.pictureBoxSPK.Click += new System.EventHandler(this.pictureBoxDiag_Click);
            // 
            // pictureBoxMEASADC
            // 
            this.pictureBoxMEASADC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxMEASADC.Image = global::MAX98396.ImagesInteractive.ADC_InteractiveDisabled;
            resources.ApplyResources(this.pictureBoxMEASADC, "pictureBoxMEASADC");
            this.pictureBoxMEASADC.Name = "pictureBoxMEASADC";
            this.pictureBoxMEASADC.TabStop = false;
            this.pictureBoxMEASADC.Tag = "MEASADCForm";
            this.pictureBoxMEASADC.Click += new System.EventHandler(this.pictureBoxDiag_Click);
            // 
            // pictureBoxDHT
            // 
            this.pictureBoxDHT.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxDHT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxDHT.Image = global::MAX98396.ImagesInteractive.DHT_InteractiveDisabled;
            resources.ApplyResources(this.pictureBoxDHT, "pictureBoxDHT");
            this.pictureBoxDHT.Name = "pictureBoxDHT";
            this.pictureBoxDHT.TabStop = false;
            this.pictureBoxDHT.Tag = "DHTForm";
            this.pictureBoxDHT.Click += new System.EventHandler(this.pictureBoxDiag_Click);
            // 
            // pictureBoxVMON
            // 
            this.pictureBoxVMON.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxVMON.Image = global::MAX98396.ImagesInteractive.VMON_InteractiveDisabled;
            resources.ApplyResources(this.pictureBoxVMON, "pictureBoxVMON");
            this.pictureBoxVMON.Name = "pictureBoxVMON";
            this.pictureBoxVMON.TabStop = false;
            this.pictureBoxVMON.Tag = "IVADCForm";
            this.pictureBoxVMON.Click += new System.EventHandler(this.pictureBoxDiag_Click);
            // 
            // pictureBoxICC
            // 
            this.pictureBoxICC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxICC.Image = global::MAX98396.ImagesInteractive.ICC_InteractiveDisabled;
            resources.ApplyResources(this.pictureBoxICC, "pictureBoxICC");
            this.pictureBoxICC.Name = "pictureBoxICC";
            this.pictureBoxICC.TabStop = false;
            this.pictureBoxICC.Tag = "ICCForm";
            this.pictureBoxICC.Click += new System.EventHandler(this.pictureBoxDiag_Click);
            // 
            // pictureBoxVolume
            // 
            this.pictureBoxVolume.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxVolume.Image = global::MAX98396.ImagesInteractive.VOL_InteractiveDisabled;
            resources.ApplyResources(this.pictureBoxVolume, "pictureBoxVolume");
            this.pictureBoxVolume.Name = "pictureBoxVolume";
            this.pictureBoxVolume.TabStop = false;
            this.pictureBoxVolume.Tag = "VOLForm";
            this.pictureBoxVolume.Click += new System.EventHandler(this.pictureBoxDiag_Click);
            // 
            // pictureBoxPCM
            // 
            this.pictureBoxPCM.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxPCM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxPCM.Image = global::MAX98396.ImagesInteractive.PCM_InteractiveDisabled;
            resources.ApplyResources(this.pictureBoxPCM, "pictureBoxPCM");
            this.pictureBoxPCM.Name = "pictureBoxPCM";
            this.pictureBoxPCM.TabStop = false;
            this.pictureBoxPCM.Tag = "PCMForm";
            this.pictureBoxPCM.Click += new System.EventHandler(this.pictureBoxDiag_Click);
            // 
            // pictureBoxDHTATTN
            // 
            this.pictureBoxDHTATTN.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxDHTATTN.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxDHTATTN.Image = global::MAX98396.ImagesStatic.GAIN_StaticDisabled;
            resources.ApplyResources(this.pictureBoxDHTATTN, "pictureBoxDHTATTN");
            this.pictureBoxDHTATTN.Name = "pictureBoxDHTATTN";
            this.pictureBoxDHTATTN.TabStop = false;
            this.pictureBoxDHTATTN.Tag = "";
            // 
            // pictureBoxTMON
            // 
            this.pictureBoxTMON.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTMON.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxTMON.Image = global::MAX98396.ImagesStatic.TEMPMON_StaticDisabled;
            resources.ApplyResources(this.pictureBoxTMON, "pictureBoxTMON");
            this.pictureBoxTMON.Name = "pictureBoxTMON";
            this.pictureBoxTMON.TabStop = false;
            this.pictureBoxTMON.Tag = "";
            // 
            // pictureBoxADCMUX
            // 
            this.pictureBoxADCMUX.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxADCMUX.Image = global::MAX98396.ImagesStatic.ADC_MUX_StaticDisabled;
            resources.ApplyResources(this.pictureBoxADCMUX, "pictureBoxADCMUX");
            this.pictureBoxADCMUX.Name = "pictureBoxADCMUX";
            this.pictureBoxADCMUX.TabStop = false;
            this.pictureBoxADCMUX.Tag = "";
            // 
            // pictureBoxIRQ
            // 
            this.pictureBoxIRQ.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxIRQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxIRQ.Image = global::MAX98396.ImagesInteractive.IRQ_InteractiveDisabled;
            resources.ApplyResources(this.pictureBoxIRQ, "pictureBoxIRQ");
            this.pictureBoxIRQ.Name = "pictureBoxIRQ";
            this.pictureBoxIRQ.TabStop = false;
            this.pictureBoxIRQ.Tag = "IRQForm";
            this.pictureBoxIRQ.Click += new System.EventHandler(this.pictureBoxDiag_Click);
            // 
            // pictureBoxCMON
            // 
            this.pictureBoxCMON.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCMON.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBoxCMON, "pictureBoxCMON");
            this.pictureBoxCMON.Name = "pictureBoxCMON";
            this.pictureBoxCMON.TabStop = false;
            this.pictureBoxCMON.Tag = "CMONForm";
            this.pictureBoxCMON.Click += new System.EventHandler(this.pictureBoxDiag_Click);
            // 
            // labelAddr
            // 
            this.labelAddr.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelAddr, "labelAddr");
            this.labelAddr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.labelAddr.Name = "labelAddr";
            // 
            // pictureBoxI2C
            // 
            this.pictureBoxI2C.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxI2C.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxI2C.Image = global::MAX98396.ImagesStatic.I2C_StaticDisabled;
            resources.ApplyResources(this.pictureBoxI2C, "pictureBoxI2C");
            this.pictureBoxI2C.Name = "pictureBoxI2C";
            this.pictureBoxI2C.TabStop = false;
            this.pictureBoxI2C.Tag = "";
            // 
            // pictureBoxPlayback
            // 
            this.pictureBoxPlayback.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxPlayback.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxPlayback.Image = global::MAX98396.ImagesInteractive.PLBK_InteractiveDisabled;
            resources.ApplyResources(this.pictureBoxPlayback, "pictureBoxPlayback");
            this.pictureBoxPlayback.Name = "pictureBoxPlayback";
            this.pictureBoxPlayback.TabStop = false;
            this.pictureBoxPlayback.Tag = "PlaybackForm";
            this.pictureBoxPlayback.Click += new System.EventHandler(this.pictureBoxDiag_Click);
            // 
            // FormDiagramHZ21
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelRoute);
            this.Name = "FormDiagramHZ21";
            this.panelRoute.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxABP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTHERM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPEATTN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIMON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTHERMATTN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDMON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDAC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSPK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMEASADC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDHT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVMON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxICC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPCM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDHTATTN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTMON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxADCMUX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIRQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCMON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI2C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlayback)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.Label labelAddr;
        public System.Windows.Forms.PictureBox pictureBoxI2C;
        private System.Windows.Forms.Panel panelRoute;
        public System.Windows.Forms.PictureBox pictureBoxPlayback;
        public System.Windows.Forms.PictureBox pictureBoxDAC;
        public System.Windows.Forms.PictureBox pictureBoxSPK;
        public System.Windows.Forms.PictureBox pictureBoxMEASADC;
        public System.Windows.Forms.PictureBox pictureBoxDHT;
        public System.Windows.Forms.PictureBox pictureBoxVMON;
        public System.Windows.Forms.PictureBox pictureBoxICC;
        public System.Windows.Forms.PictureBox pictureBoxVolume;
        public System.Windows.Forms.PictureBox pictureBoxPCM;
        public System.Windows.Forms.PictureBox pictureBoxDHTATTN;
        public System.Windows.Forms.PictureBox pictureBoxTMON;
        public System.Windows.Forms.PictureBox pictureBoxADCMUX;
        public System.Windows.Forms.PictureBox pictureBoxIRQ;
        public System.Windows.Forms.PictureBox pictureBoxCMON;
        private System.Windows.Forms.PictureBox pictureBoxDMON;
        public System.Windows.Forms.PictureBox pictureBoxTHERMATTN;
        public System.Windows.Forms.PictureBox pictureBoxIMON;
        public System.Windows.Forms.PictureBox pictureBoxBPE;
        public System.Windows.Forms.PictureBox pictureBoxBPEATTN;
        public System.Windows.Forms.PictureBox pictureBoxTHERM;
        public System.Windows.Forms.PictureBox pictureBoxABP;
    }
}
