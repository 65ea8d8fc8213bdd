namespace DialogCommon
{
    partial class FormCodeView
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

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBoxSend = new System.Windows.Forms.GroupBox();
            this.listBoxSend = new System.Windows.Forms.ListBox();
            this.groupBoxRecv = new System.Windows.Forms.GroupBox();
            this.listBoxRecv = new System.Windows.Forms.ListBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBoxSend.SuspendLayout();
            this.groupBoxRecv.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.groupBoxSend);
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxRecv);
            this.splitContainer1.Size = new System.Drawing.Size(800, 220);
            this.splitContainer1.SplitterDistance = 398;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBoxSend
            // 
            this.groupBoxSend.Controls.Add(this.listBoxSend);
            this.groupBoxSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSend.Name = "groupBoxSend";
            this.groupBoxSend.TabIndex = 0;
            this.groupBoxSend.TabStop = false;
            this.groupBoxSend.Text = "Send";
            // 
            // listBoxSend
            // 
            this.listBoxSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxSend.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.listBoxSend.HorizontalScrollbar = true;
            this.listBoxSend.IntegralHeight = false;
            this.listBoxSend.Name = "listBoxSend";
            this.listBoxSend.TabIndex = 0;
            // 
            // groupBoxRecv
            // 
            this.groupBoxRecv.Controls.Add(this.listBoxRecv);
            this.groupBoxRecv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxRecv.Name = "groupBoxRecv";
            this.groupBoxRecv.TabIndex = 0;
            this.groupBoxRecv.TabStop = false;
            this.groupBoxRecv.Text = "Receive";
            // 
            // listBoxRecv
            // 
            this.listBoxRecv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxRecv.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.listBoxRecv.HorizontalScrollbar = true;
            this.listBoxRecv.IntegralHeight = false;
            this.listBoxRecv.Name = "listBoxRecv";
            this.listBoxRecv.TabIndex = 0;
            // 
            // FormCodeView
            // 
            this.ClientSize = new System.Drawing.Size(800, 220);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormCodeView";
            this.Text = "Code View";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBoxSend.ResumeLayout(false);
            this.groupBoxRecv.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBoxSend;
        private System.Windows.Forms.ListBox listBoxSend;
        private System.Windows.Forms.GroupBox groupBoxRecv;
        private System.Windows.Forms.ListBox listBoxRecv;
    }
}
