namespace SnagItNotes
{
    partial class SaveOnExit
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbQuestion;
        private System.Windows.Forms.CheckBox cbAlways;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDiscard;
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
            this.lbQuestion = new System.Windows.Forms.Label();
            this.cbAlways = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDiscard = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbQuestion
            // 
            this.lbQuestion.AutoSize = true;
            this.lbQuestion.Location = new System.Drawing.Point(12, 15);
            this.lbQuestion.Name = "lbQuestion";
            this.lbQuestion.Text = "Save the notes for the next start?";
            // 
            // cbAlways
            // 
            this.cbAlways.AutoSize = true;
            this.cbAlways.Location = new System.Drawing.Point(15, 45);
            this.cbAlways.Name = "cbAlways";
            this.cbAlways.Text = "Always do this, and don't ask again";
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnSave.Location = new System.Drawing.Point(35, 80);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Text = "Save";
            // 
            // btnDiscard
            // 
            this.btnDiscard.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnDiscard.Location = new System.Drawing.Point(116, 80);
            this.btnDiscard.Name = "btnDiscard";
            this.btnDiscard.Size = new System.Drawing.Size(75, 23);
            this.btnDiscard.Text = "Discard";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // SaveOnExit
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 115);
            this.Controls.Add(this.lbQuestion);
            this.Controls.Add(this.cbAlways);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDiscard);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveOnExit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exit";
            this.Shown += new System.EventHandler(this.SaveOnExit_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SaveOnExit_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
