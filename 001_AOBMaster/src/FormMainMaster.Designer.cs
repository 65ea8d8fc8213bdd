namespace AOB_Master
{
    partial class FormMainMaster
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelConfig = new System.Windows.Forms.Label();
            this.buttonConfig = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.textBoxValueString = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonWT = new System.Windows.Forms.Button();
            this.buttonWU = new System.Windows.Forms.Button();
            this.buttonWL = new System.Windows.Forms.Button();
            this.buttonRT = new System.Windows.Forms.Button();
            this.buttonRU = new System.Windows.Forms.Button();
            this.buttonRL = new System.Windows.Forms.Button();
            this.listBoxMsg = new System.Windows.Forms.ListBox();
            this.buttonWF = new System.Windows.Forms.Button();
            this.buttonWD = new System.Windows.Forms.Button();
            this.buttonRF = new System.Windows.Forms.Button();
            this.buttonRD = new System.Windows.Forms.Button();
            this.numericUpDownBitPosition = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonWriteBit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonBitON = new System.Windows.Forms.RadioButton();
            this.radioButtonBitOFF = new System.Windows.Forms.RadioButton();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonWriteWordBlock = new System.Windows.Forms.Button();
            this.numericUpDownSize = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAddress = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonReadWordBlock = new System.Windows.Forms.Button();
            this.buttonSendGetVersion = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownStation = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownTableNumber = new System.Windows.Forms.NumericUpDown();
            this.panelCommunication = new System.Windows.Forms.Panel();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBitPosition)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTableNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(875, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelConfig);
            this.panel1.Controls.Add(this.buttonConfig);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 510);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(875, 40);
            this.panel1.TabIndex = 1;
            // 
            // labelConfig
            // 
            this.labelConfig.AutoSize = true;
            this.labelConfig.Location = new System.Drawing.Point(12, 13);
            this.labelConfig.Name = "labelConfig";
            this.labelConfig.Size = new System.Drawing.Size(38, 12);
            this.labelConfig.TabIndex = 1;
            this.labelConfig.Text = "label1";
            // 
            // buttonConfig
            // 
            this.buttonConfig.Location = new System.Drawing.Point(587, 8);
            this.buttonConfig.Name = "buttonConfig";
            this.buttonConfig.Size = new System.Drawing.Size(73, 23);
            this.buttonConfig.TabIndex = 0;
            this.buttonConfig.Text = "Config";
            this.buttonConfig.UseVisualStyleBackColor = true;
            this.buttonConfig.Click += new System.EventHandler(this.buttonConfig_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.textBoxValueString);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.buttonWT);
            this.panel2.Controls.Add(this.buttonWU);
            this.panel2.Controls.Add(this.buttonWL);
            this.panel2.Controls.Add(this.buttonRT);
            this.panel2.Controls.Add(this.buttonRU);
            this.panel2.Controls.Add(this.buttonRL);
            this.panel2.Controls.Add(this.listBoxMsg);
            this.panel2.Controls.Add(this.buttonWF);
            this.panel2.Controls.Add(this.buttonWD);
            this.panel2.Controls.Add(this.buttonRF);
            this.panel2.Controls.Add(this.buttonRD);
            this.panel2.Controls.Add(this.numericUpDownBitPosition);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.buttonWriteBit);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.textBoxValue);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.buttonWriteWordBlock);
            this.panel2.Controls.Add(this.numericUpDownSize);
            this.panel2.Controls.Add(this.numericUpDownAddress);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.buttonReadWordBlock);
            this.panel2.Controls.Add(this.buttonSendGetVersion);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.numericUpDownStation);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.numericUpDownTableNumber);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(875, 261);
            this.panel2.TabIndex = 5;
            // 
            // textBoxValueString
            // 
            this.textBoxValueString.Location = new System.Drawing.Point(220, 59);
            this.textBoxValueString.Name = "textBoxValueString";
            this.textBoxValueString.Size = new System.Drawing.Size(195, 21);
            this.textBoxValueString.TabIndex = 31;
            this.textBoxValueString.Text = "가나AB韓國";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(220, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 12);
            this.label7.TabIndex = 30;
            this.label7.Text = "String Values";
            // 
            // buttonWT
            // 
            this.buttonWT.Location = new System.Drawing.Point(698, 133);
            this.buttonWT.Name = "buttonWT";
            this.buttonWT.Size = new System.Drawing.Size(165, 23);
            this.buttonWT.TabIndex = 29;
            this.buttonWT.Text = "WT - Write Text block";
            this.buttonWT.UseVisualStyleBackColor = true;
            this.buttonWT.Click += new System.EventHandler(this.buttonWT_Click);
            // 
            // buttonWU
            // 
            this.buttonWU.Location = new System.Drawing.Point(698, 108);
            this.buttonWU.Name = "buttonWU";
            this.buttonWU.Size = new System.Drawing.Size(165, 23);
            this.buttonWU.TabIndex = 28;
            this.buttonWU.Text = "WU - Write Double block";
            this.buttonWU.UseVisualStyleBackColor = true;
            this.buttonWU.Click += new System.EventHandler(this.buttonWU_Click);
            // 
            // buttonWL
            // 
            this.buttonWL.Location = new System.Drawing.Point(698, 83);
            this.buttonWL.Name = "buttonWL";
            this.buttonWL.Size = new System.Drawing.Size(165, 23);
            this.buttonWL.TabIndex = 27;
            this.buttonWL.Text = "WL - Write LONG block";
            this.buttonWL.UseVisualStyleBackColor = true;
            this.buttonWL.Click += new System.EventHandler(this.buttonWL_Click);
            // 
            // buttonRT
            // 
            this.buttonRT.Location = new System.Drawing.Point(527, 133);
            this.buttonRT.Name = "buttonRT";
            this.buttonRT.Size = new System.Drawing.Size(165, 23);
            this.buttonRT.TabIndex = 26;
            this.buttonRT.Text = "RT - Read Text block";
            this.buttonRT.UseVisualStyleBackColor = true;
            this.buttonRT.Click += new System.EventHandler(this.buttonRT_Click);
            // 
            // buttonRU
            // 
            this.buttonRU.Location = new System.Drawing.Point(527, 108);
            this.buttonRU.Name = "buttonRU";
            this.buttonRU.Size = new System.Drawing.Size(165, 23);
            this.buttonRU.TabIndex = 25;
            this.buttonRU.Text = "RU - Read doUble block";
            this.buttonRU.UseVisualStyleBackColor = true;
            this.buttonRU.Click += new System.EventHandler(this.buttonRU_Click);
            // 
            // buttonRL
            // 
            this.buttonRL.Location = new System.Drawing.Point(527, 83);
            this.buttonRL.Name = "buttonRL";
            this.buttonRL.Size = new System.Drawing.Size(165, 23);
            this.buttonRL.TabIndex = 24;
            this.buttonRL.Text = "RL - Read LONG block";
            this.buttonRL.UseVisualStyleBackColor = true;
            this.buttonRL.Click += new System.EventHandler(this.buttonRL_Click);
            // 
            // listBoxMsg
            // 
            this.listBoxMsg.FormattingEnabled = true;
            this.listBoxMsg.ItemHeight = 12;
            this.listBoxMsg.Location = new System.Drawing.Point(12, 195);
            this.listBoxMsg.Name = "listBoxMsg";
            this.listBoxMsg.Size = new System.Drawing.Size(851, 64);
            this.listBoxMsg.TabIndex = 23;
            // 
            // buttonWF
            // 
            this.buttonWF.Location = new System.Drawing.Point(698, 58);
            this.buttonWF.Name = "buttonWF";
            this.buttonWF.Size = new System.Drawing.Size(165, 23);
            this.buttonWF.TabIndex = 22;
            this.buttonWF.Text = "WF - Write FLOAT block";
            this.buttonWF.UseVisualStyleBackColor = true;
            this.buttonWF.Click += new System.EventHandler(this.buttonWF_Click);
            // 
            // buttonWD
            // 
            this.buttonWD.Location = new System.Drawing.Point(698, 33);
            this.buttonWD.Name = "buttonWD";
            this.buttonWD.Size = new System.Drawing.Size(165, 23);
            this.buttonWD.TabIndex = 21;
            this.buttonWD.Text = "WD - Write DWORD block";
            this.buttonWD.UseVisualStyleBackColor = true;
            this.buttonWD.Click += new System.EventHandler(this.buttonWD_Click);
            // 
            // buttonRF
            // 
            this.buttonRF.Location = new System.Drawing.Point(527, 58);
            this.buttonRF.Name = "buttonRF";
            this.buttonRF.Size = new System.Drawing.Size(165, 23);
            this.buttonRF.TabIndex = 20;
            this.buttonRF.Text = "RF - Read FLOAT block";
            this.buttonRF.UseVisualStyleBackColor = true;
            this.buttonRF.Click += new System.EventHandler(this.buttonRF_Click);
            // 
            // buttonRD
            // 
            this.buttonRD.Location = new System.Drawing.Point(527, 33);
            this.buttonRD.Name = "buttonRD";
            this.buttonRD.Size = new System.Drawing.Size(165, 23);
            this.buttonRD.TabIndex = 19;
            this.buttonRD.Text = "RD - Read DWORD block";
            this.buttonRD.UseVisualStyleBackColor = true;
            this.buttonRD.Click += new System.EventHandler(this.buttonRD_Click);
            // 
            // numericUpDownBitPosition
            // 
            this.numericUpDownBitPosition.Location = new System.Drawing.Point(132, 105);
            this.numericUpDownBitPosition.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownBitPosition.Name = "numericUpDownBitPosition";
            this.numericUpDownBitPosition.Size = new System.Drawing.Size(66, 21);
            this.numericUpDownBitPosition.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(130, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = "Bit Position";
            // 
            // buttonWriteBit
            // 
            this.buttonWriteBit.Location = new System.Drawing.Point(698, 161);
            this.buttonWriteBit.Name = "buttonWriteBit";
            this.buttonWriteBit.Size = new System.Drawing.Size(165, 23);
            this.buttonWriteBit.TabIndex = 16;
            this.buttonWriteBit.Text = "WB - Write Bit";
            this.buttonWriteBit.UseVisualStyleBackColor = true;
            this.buttonWriteBit.Click += new System.EventHandler(this.buttonWriteBit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonBitON);
            this.groupBox1.Controls.Add(this.radioButtonBitOFF);
            this.groupBox1.Location = new System.Drawing.Point(222, 137);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(138, 38);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bit Value";
            // 
            // radioButtonBitON
            // 
            this.radioButtonBitON.AutoSize = true;
            this.radioButtonBitON.Checked = true;
            this.radioButtonBitON.Location = new System.Drawing.Point(86, 16);
            this.radioButtonBitON.Name = "radioButtonBitON";
            this.radioButtonBitON.Size = new System.Drawing.Size(41, 16);
            this.radioButtonBitON.TabIndex = 1;
            this.radioButtonBitON.TabStop = true;
            this.radioButtonBitON.Text = "ON";
            this.radioButtonBitON.UseVisualStyleBackColor = true;
            // 
            // radioButtonBitOFF
            // 
            this.radioButtonBitOFF.AutoSize = true;
            this.radioButtonBitOFF.Location = new System.Drawing.Point(6, 16);
            this.radioButtonBitOFF.Name = "radioButtonBitOFF";
            this.radioButtonBitOFF.Size = new System.Drawing.Size(46, 16);
            this.radioButtonBitOFF.TabIndex = 0;
            this.radioButtonBitOFF.Text = "OFF";
            this.radioButtonBitOFF.UseVisualStyleBackColor = true;
            // 
            // textBoxValue
            // 
            this.textBoxValue.Location = new System.Drawing.Point(220, 105);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(195, 21);
            this.textBoxValue.TabIndex = 14;
            this.textBoxValue.Text = "100";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(220, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "Numeric Values";
            // 
            // buttonWriteWordBlock
            // 
            this.buttonWriteWordBlock.Location = new System.Drawing.Point(698, 8);
            this.buttonWriteWordBlock.Name = "buttonWriteWordBlock";
            this.buttonWriteWordBlock.Size = new System.Drawing.Size(165, 23);
            this.buttonWriteWordBlock.TabIndex = 12;
            this.buttonWriteWordBlock.Text = "WW - Write WORD block";
            this.buttonWriteWordBlock.UseVisualStyleBackColor = true;
            this.buttonWriteWordBlock.Click += new System.EventHandler(this.buttonWriteWordBlock_Click);
            // 
            // numericUpDownSize
            // 
            this.numericUpDownSize.Location = new System.Drawing.Point(40, 154);
            this.numericUpDownSize.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSize.Name = "numericUpDownSize";
            this.numericUpDownSize.Size = new System.Drawing.Size(86, 21);
            this.numericUpDownSize.TabIndex = 11;
            this.numericUpDownSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDownAddress
            // 
            this.numericUpDownAddress.Location = new System.Drawing.Point(40, 105);
            this.numericUpDownAddress.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownAddress.Name = "numericUpDownAddress";
            this.numericUpDownAddress.Size = new System.Drawing.Size(86, 21);
            this.numericUpDownAddress.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(40, 139);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "Size";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "Address";
            // 
            // buttonReadWordBlock
            // 
            this.buttonReadWordBlock.Location = new System.Drawing.Point(527, 8);
            this.buttonReadWordBlock.Name = "buttonReadWordBlock";
            this.buttonReadWordBlock.Size = new System.Drawing.Size(165, 23);
            this.buttonReadWordBlock.TabIndex = 6;
            this.buttonReadWordBlock.Text = "RW - Read WORD block";
            this.buttonReadWordBlock.UseVisualStyleBackColor = true;
            this.buttonReadWordBlock.Click += new System.EventHandler(this.buttonReadWordBlock_Click);
            // 
            // buttonSendGetVersion
            // 
            this.buttonSendGetVersion.Location = new System.Drawing.Point(356, 8);
            this.buttonSendGetVersion.Name = "buttonSendGetVersion";
            this.buttonSendGetVersion.Size = new System.Drawing.Size(165, 23);
            this.buttonSendGetVersion.TabIndex = 4;
            this.buttonSendGetVersion.Text = "SV - Get System Version";
            this.buttonSendGetVersion.UseVisualStyleBackColor = true;
            this.buttonSendGetVersion.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "Station";
            // 
            // numericUpDownStation
            // 
            this.numericUpDownStation.Location = new System.Drawing.Point(64, 15);
            this.numericUpDownStation.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownStation.Name = "numericUpDownStation";
            this.numericUpDownStation.Size = new System.Drawing.Size(62, 21);
            this.numericUpDownStation.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "Table Number";
            // 
            // numericUpDownTableNumber
            // 
            this.numericUpDownTableNumber.Location = new System.Drawing.Point(40, 57);
            this.numericUpDownTableNumber.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownTableNumber.Name = "numericUpDownTableNumber";
            this.numericUpDownTableNumber.Size = new System.Drawing.Size(86, 21);
            this.numericUpDownTableNumber.TabIndex = 0;
            // 
            // panelCommunication
            // 
            this.panelCommunication.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCommunication.Location = new System.Drawing.Point(0, 285);
            this.panelCommunication.Name = "panelCommunication";
            this.panelCommunication.Size = new System.Drawing.Size(875, 225);
            this.panelCommunication.TabIndex = 6;
            // 
            // FormMainMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 550);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panelCommunication);
            this.Controls.Add(this.panel1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMainMaster";
            this.Text = "Autobase Open Bus (AOB) Master";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBitPosition)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTableNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelConfig;
        private System.Windows.Forms.Button buttonConfig;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownTableNumber;
        private System.Windows.Forms.Panel panelCommunication;
        private System.Windows.Forms.Button buttonSendGetVersion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownStation;
        private System.Windows.Forms.Button buttonReadWordBlock;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownSize;
        private System.Windows.Forms.NumericUpDown numericUpDownAddress;
        private System.Windows.Forms.Button buttonWriteWordBlock;
        private System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonBitON;
        private System.Windows.Forms.RadioButton radioButtonBitOFF;
        private System.Windows.Forms.NumericUpDown numericUpDownBitPosition;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonWriteBit;
        private System.Windows.Forms.Button buttonWD;
        private System.Windows.Forms.Button buttonRF;
        private System.Windows.Forms.Button buttonWT;
        private System.Windows.Forms.Button buttonWU;
        private System.Windows.Forms.Button buttonWL;
        private System.Windows.Forms.Button buttonRT;
        private System.Windows.Forms.Button buttonRU;
        private System.Windows.Forms.Button buttonRL;
        private System.Windows.Forms.ListBox listBoxMsg;
        private System.Windows.Forms.Button buttonWF;
        private System.Windows.Forms.Button buttonRD;
        private System.Windows.Forms.TextBox textBoxValueString;
        private System.Windows.Forms.Label label7;
    }
}
