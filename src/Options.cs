using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace SnagItNotes
{
    public partial class Options : Form
    {
        private const string XMLOptionsFileName = "OptionsFile.xml";
        private formManager FormManager;

        public Options()
        {
            InitializeComponent();
            XMLReadOptions();
        }

        public void SetPointerToManager(Object sender)
        {
            FormManager = (formManager)sender;
        }

        /// <summary>
        /// Shows the stored choices. Without an options file the designer's defaults stay: ask on
        /// exit and start at logon, as formManager.XMLReadOptions assumes.
        /// </summary>
        private void XMLReadOptions()
        {
            if (!File.Exists(XMLOptionsFileName)) return;

            XmlTextReader TxtR = new XmlTextReader(XMLOptionsFileName);
            TxtR.XmlResolver = null;

            while (TxtR.Read())
            {
                if (TxtR.NodeType == XmlNodeType.Element)
                {
                    if (TxtR.Name == "SaveOnExit")
                    {
                        TxtR.Read();
                        if (TxtR.Value == "Save") rbSave.Checked = true;
                        else if (TxtR.Value == "Discard") rbDiscard.Checked = true;
                    }
                    else if (TxtR.Name == "Start")
                    {
                        TxtR.Read();
                        cbStart.Checked = (TxtR.Value == "True");
                    }
                }
            }
            TxtR.Close();
        }

        /// <summary>
        /// Writes the options file in the current directory with the elements that
        /// formManager.XMLReadOptions reads.
        /// </summary>
        public void WriteXMLOptions()
        {
            string Choice = "Ask";
            if (rbSave.Checked) Choice = "Save";
            else if (rbDiscard.Checked) Choice = "Discard";
            // A form made only to write the file has no manager. The current directory is then
            // the manager's working directory.
            string WorkingDirectory = (FormManager == null) ? Directory.GetCurrentDirectory() : FormManager.WorkingDirectory;

            XmlTextWriter TxtWr = new XmlTextWriter(XMLOptionsFileName, System.Text.Encoding.UTF8);
            TxtWr.WriteStartDocument();
            TxtWr.Formatting = Formatting.Indented;
            TxtWr.WriteStartElement("Options");
            TxtWr.WriteElementString("SaveOnExit", Choice);
            TxtWr.WriteElementString("Start", cbStart.Checked.ToString());
            TxtWr.WriteElementString("WorkingDirectory", WorkingDirectory);
            TxtWr.WriteEndElement();
            TxtWr.WriteEndDocument();
            TxtWr.Flush();
            TxtWr.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            WriteXMLOptions();
            Close();
        }

        private void Options_Shown(object sender, EventArgs e)
        {
            FormManager.PinOffAllNotes(Bounds);
        }

        private void Options_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormManager.PinOnAllNotes(Bounds);
        }
    }
}
