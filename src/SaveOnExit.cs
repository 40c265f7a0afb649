/*
 * Asks on exit whether to save the notes and passes the answer and the "always" box back to the
 * manager. SetPointerToManager must be called before the dialog is shown, because the Shown and
 * FormClosed handlers use the manager. Notes are unpinned while the dialog is up and pinned again
 * when it closes.
 */
using System;
using System.Windows.Forms;

namespace SnagItNotes
{
    public partial class SaveOnExit : Form
    {
        private formManager FormManager;

        public SaveOnExit()
        {
            InitializeComponent();
        }

        public void SetPointerToManager(Object sender)
        {
            FormManager = (formManager)sender;
        }

        private void SaveOnExit_Shown(object sender, EventArgs e)
        {
            FormManager.PinOffAllNotes(Bounds);
        }

        private void SaveOnExit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Save gives 1 and Discard 2. Cancel, or closing the dialog any other way, gives 3.
            if (DialogResult == DialogResult.Yes) FormManager.SOEResult = 1;
            else if (DialogResult == DialogResult.No) FormManager.SOEResult = 2;
            else FormManager.SOEResult = 3;
            // The box's state is passed on with every answer, Cancel included.
            FormManager.SOEAlwaysChecked = cbAlways.Checked;
            FormManager.PinOnAllNotes(Bounds);
        }
    }
}
