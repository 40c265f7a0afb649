namespace SnagItNotes
{
    partial class Options
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbOnExit;
        private System.Windows.Forms.RadioButton rbAsk;
        public System.Windows.Forms.RadioButton rbSave;
        public System.Windows.Forms.RadioButton rbDiscard;
        private System.Windows.Forms.CheckBox cbStart;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            this.gbOnExit = new System.Windows.Forms.GroupBox();
            this.rbAsk = new System.Windows.Forms.RadioButton();
            this.rbSave = new System.Windows.Forms.RadioButton();
            this.rbDiscard = new System.Windows.Forms.RadioButton();
            this.cbStart = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbOnExit.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbOnExit
            // 
            this.gbOnExit.Controls.Add(this.rbAsk);
            this.gbOnExit.Controls.Add(this.rbSave);
            this.gbOnExit.Controls.Add(this.rbDiscard);
            this.gbOnExit.Location = new System.Drawing.Point(12, 12);
            this.gbOnExit.Name = "gbOnExit";
            this.gbOnExit.Size = new System.Drawing.Size(260, 95);
            this.gbOnExit.Text = "When the program exits";
            // 
            // rbAsk
            // 
            this.rbAsk.AutoSize = true;
            this.rbAsk.Checked = true;
            this.rbAsk.Location = new System.Drawing.Point(10, 20);
            this.rbAsk.Name = "rbAsk";
            this.rbAsk.Text = "Ask whether to save the notes";
            // 
            // rbSave
            // 
            this.rbSave.AutoSize = true;
            this.rbSave.Location = new System.Drawing.Point(10, 43);
            this.rbSave.Name = "rbSave";
            this.rbSave.Text = "Save the notes";
            // 
            // rbDiscard
            // 
            this.rbDiscard.AutoSize = true;
            this.rbDiscard.Location = new System.Drawing.Point(10, 66);
            this.rbDiscard.Name = "rbDiscard";
            this.rbDiscard.Text = "Discard the notes";
            // 
            // cbStart
            // 
            this.cbStart.AutoSize = true;
            this.cbStart.Checked = true;
            this.cbStart.Location = new System.Drawing.Point(22, 116);
            this.cbStart.Name = "cbStart";
            this.cbStart.Text = "Start at logon";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(116, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // Options
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 180);
            this.Controls.Add(this.gbOnExit);
            this.Controls.Add(this.cbStart);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.Shown += new System.EventHandler(this.Options_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Options_FormClosed);
            this.gbOnExit.ResumeLayout(false);
            this.gbOnExit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
