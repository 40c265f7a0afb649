/*
 * Runs as a hidden tray form that owns the Note windows it creates and keeps them as XML files in
 * a working directory. On load it chooses the working directory, from the first command-line
 * argument or from a file beside the executable, then reads the options, restores saved notes and
 * imports any pending new-note file. After that it watches the directory, so each later write of
 * the new-note file adds notes. Notes are kept in AllNotes as NoteClass wrappers; the tray menu
 * handlers show, hide, stack or close them, and exiting or ending the session writes them back.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using IWshRuntimeLibrary;

namespace SnagItNotes
{
    public partial class formManager : Form
    {
        /// <summary>
        /// Used by the show-all handler, which moves focus into a note only when this returns true.
        /// </summary>
        [DllImport("user32.dll"), PreserveSig]
        static extern bool SetActiveWindow(IntPtr hWnd);
        /// <summary>
        /// Windows sends this message when the session is ending; WndProc saves the notes when it
        /// arrives.
        /// </summary>
        private static int WM_QUERYENDSESSION = 0x11;

        /// <summary>
        /// All five file names are relative, so they resolve against whatever the current directory
        /// is at the moment of the call.
        /// </summary>
        private const string XMLNewNoteFileName = "SnagItNewNote.xml";
        private const string XMLSavedNotesFileName = "SavedSnagItNotes.xml";
        private const string XMLOptionsFileName = "OptionsFile.xml";
        private const string XMLDirectoryFileName = "WorkingDirectory.xml";
        private const string HelpFileName = "SnagItNotesOutputEnglish.chm";
        private IWshRuntimeLibrary.WshShellClass WShell;
        /// <summary>
        /// AlwaysSave and AlwaysDontSave are set together by XMLReadOptions and are never both
        /// true; when both are false, exiting asks the user what to do.
        /// </summary>
        private bool AlwaysSave;
        private bool AlwaysDontSave;
        public string WorkingDirectory = "";
        /// <summary>
        /// Holds only NoteClass wrappers; CreateNewNote adds to it and DeleteThisNote or a
        /// discarding exit removes from it.
        /// </summary>
        private ArrayList AllNotes = new ArrayList();
        /// <summary>
        /// Starts at int.MinValue so that the first screen examined in formManager_Load always
        /// replaces it.
        /// </summary>
        public int RightOfScreens = int.MinValue;
        /// <summary>
        /// Vertical offset for imported notes; it grows by 20 for each one so they cascade down the
        /// screen.
        /// </summary>
        private int TopOfScreenOffset = 10;
        private int TopOfScreens;
        private bool _OptionsOpen;
        private bool _SaveOnExitOpen;
        /// <summary>
        /// SOEAlwaysChecked and SOEResult are public so they can be set from outside this class;
        /// exitToolStripMenuItem_Click reads them after the save-on-exit dialog closes.
        /// </summary>
        public bool SOEAlwaysChecked = false;
        public int SOEResult = 3;

        public formManager()
        {
            InitializeComponent();
        }

        private void formManager_Load(object sender, EventArgs e)
        {
            Hide();
            // Removes the executable's file name from its path, leaving its folder, so the
            // working-directory file and any first options file are read next to the executable.
            Directory.SetCurrentDirectory(Application.ExecutablePath.Replace("SnagItNotes.exe",""));

            // RightOfScreens ends as the rightmost screen edge. For screens spanning 0..1920 and
            // 1920..3840 it is 3840, and for -1920..0 and 0..1920 it is 1920. TopOfScreens is 10
            // below the top of the screen with the rightmost edge.
            foreach (Screen aScreen in Screen.AllScreens)
            {
                if (RightOfScreens < aScreen.Bounds.Right) 
                {
                    RightOfScreens = aScreen.Bounds.Right;
                    TopOfScreens = aScreen.Bounds.Top + 10;
                }
            }

            string[] myargs = Environment.GetCommandLineArgs();
            // A first argument replaces and persists the working directory. Options are read from
            // the executable's folder first, so a working directory stored there does not
            // overwrite the argument.
            if (myargs.Length > 1)
            {
                XMLReadOptions();
                // Directory.SetCurrentDirectory rejects an empty path, so WorkingDirectory must be
                // non-empty by the time it is used below.
                WorkingDirectory = myargs[1];
                XMLWriteWorkingDirectory();
            }
            else
            {
                XMLReadWorkingDirectory();
            }
            Directory.SetCurrentDirectory(WorkingDirectory);

            // This reads from the working directory; a WorkingDirectory element found there
            // overwrites the field, and that value, not the current directory, is what the watcher
            // uses below.
            XMLReadOptions();
            XMLReadSavedNotes();
            // Saved notes are restored before the pending new note, so newly captured images are
            // added after them in AllNotes.
            XMLReadNewNote();
            // The program only stays running while at least one note exists. The tray icon is
            // hidden so it does not linger after Close.
            if (AllNotes.Count == 0) { SystemTrayIcon.Visible = false; Close(); }

            // The watcher is only pointed at the directory once the initial import is done, so
            // writes made during startup are not read a second time by the event handler.
            WatchXML.Path = WorkingDirectory;
            WatchXML.EnableRaisingEvents = true;
        }

        public void CreateNewNote(string FileName, int NoteHeight, string NoteText, Point NoteLocation, int Color)
        {
            // The colour is kept in Tag; XMLWriteSavedNotes writes Tag back out with ToString.
            Note TempNote = new Note();
            TempNote.Tag = Color;
            // Throws if the file cannot be loaded; both callers first check that the file exists.
            TempNote.pbImage.Load(FileName);
            TempNote.ImageLocation = FileName;
            TempNote.TopMost = TempNote.LastPinPush;
            TempNote.Location = NoteLocation;
            TempNote.rtbText.Text = NoteText;
            TempNote.SetPointerToManager(this);
            TempNote.RightOfScreens = RightOfScreens;
            TempNote.Show();
            // A note saved while rolled up is rolled up again by its double-click handler.
            if (NoteHeight == Note.TitleBarHeight) TempNote.Note_MouseDoubleClick(null, null);

            // The note is shown before it is wrapped and added to AllNotes, so its double-click
            // handler runs while the manager does not list it yet.
            NoteClass TempNoteClass = new NoteClass(TempNote);
            AllNotes.Add(TempNoteClass);
        }

        public void DeleteThisNote(Object sender)
        {
            Note SenderNote = (Note)sender;
            string ImageName = SenderNote.ImageLocation;
            foreach (NoteClass aTempNoteClass in AllNotes)
            {
                if (SenderNote.Equals(aTempNoteClass.MyNote))
                {
                    aTempNoteClass.MyNote.Close();
                    AllNotes.Remove(aTempNoteClass);
                    // Leaving the loop right after Remove is needed, because changing an ArrayList
                    // while a foreach is still enumerating it makes the next step throw.
                    break;
                }
            }
            // The image is deleted even when the sender was not in AllNotes.
            if (File.Exists(ImageName)) File.Delete(ImageName);
            if (AllNotes.Count == 0)
            {
                // With no notes left, the saved-notes file and the logon entry are both removed,
                // so the program neither restores stale notes nor restarts on its own.
                if (File.Exists(XMLSavedNotesFileName)) File.Delete(XMLSavedNotesFileName);
                StartUpDeleteFrom();
                SystemTrayIcon.Visible = false;
                Close();
            }
        }

        /// <summary>
        /// Registers the program to run at logon. When Note.IsWindowsXPOrAbove is true it sets a
        /// value under the current user's Run key; otherwise it writes a shortcut into the Startup
        /// folder.
        /// </summary>
        private void StartUpSendTo()
        {
            if (Note.IsWindowsXPOrAbove)
            {
                RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                // OpenSubKey returns null when the key is missing, and nothing is registered in
                // that case.
                if (rk != null) { rk.SetValue("SnagIt Notes", Application.ExecutablePath); rk.Close(); }
            }
            else
            {
                WShell = new IWshRuntimeLibrary.WshShellClass();
                IWshRuntimeLibrary.IWshShortcut MyShortcut;
                string strStartup = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Startup) + "\\SnagIt Notes.lnk";
                MyShortcut = (IWshRuntimeLibrary.IWshShortcut)WShell.CreateShortcut(strStartup);
                MyShortcut.TargetPath = Application.ExecutablePath;
                MyShortcut.Description = "Launch Snagit Notes";
                MyShortcut.IconLocation = Application.StartupPath + "\\SnagItNotes.ico";
                MyShortcut.Save();
            }
        }

        private void StartUpDeleteFrom()
        {
            // Reverses StartUpSendTo on the same branch: it removes the Run value or deletes the
            // Startup shortcut.
            if (Note.IsWindowsXPOrAbove)
            {
                RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                if (rk != null)
                {
                    if (rk.GetValue("SnagIt Notes") != null)
                    {
                        rk.DeleteValue("SnagIt Notes", false);
                    }
                    rk.Close();
                }
            }
            else
            {
                string strStartup = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Startup) + "\\SnagIt Notes.lnk";

                if (File.Exists(strStartup)) File.Delete(strStartup);
            }
        }

        private void XMLWriteWorkingDirectory()
        {
            // Called only in formManager_Load before the current directory changes, so the file is
            // written beside the executable and XMLReadWorkingDirectory finds it there on a later
            // start.
            XmlTextWriter TxtWr = new XmlTextWriter(XMLDirectoryFileName, System.Text.Encoding.UTF8);
            TxtWr.WriteStartDocument();
            TxtWr.Formatting = Formatting.Indented;
            TxtWr.WriteStartElement("PreferencePath");
            TxtWr.WriteElementString("WorkingDirectory", WorkingDirectory);
            TxtWr.WriteEndElement();
            TxtWr.WriteEndDocument();
            TxtWr.Flush();
            TxtWr.Close();
        }

        private void XMLReadWorkingDirectory()
        {
            if (!File.Exists(XMLDirectoryFileName)) return;
            XmlTextReader TxtR = new XmlTextReader(XMLDirectoryFileName);
            // Setting XmlResolver to null stops the reader from fetching external DTDs or
            // entities.
            TxtR.XmlResolver = null;

            while (TxtR.Read())
            {
                if ((TxtR.NodeType == XmlNodeType.Element) && (TxtR.Name == "WorkingDirectory"))
                {
                    // Moves from the start tag to its text node, whose Value is the stored path;
                    // only the first WorkingDirectory element is used.
                    TxtR.Read();
                    WorkingDirectory = TxtR.Value;
                    break;
                }
            }
            TxtR.Close();
        }

        /// <summary>
        /// Overwrites the saved-notes file with five sibling elements per note, in a fixed order.
        /// XMLReadSavedNotes depends on TextBox coming last, because reading a TextBox element is
        /// what creates the note.
        /// </summary>
        public void XMLWriteSavedNotes()
        {
            XmlTextWriter TxtWr = new XmlTextWriter(XMLSavedNotesFileName, System.Text.Encoding.UTF8);
            TxtWr.WriteStartDocument();
            TxtWr.Formatting = Formatting.Indented;                                 
            TxtWr.WriteStartElement("SavedImages");

            for (int i = 0; i < AllNotes.Count; i++)
            {
                if (AllNotes[i] != null)
                {
                    NoteClass TempNoteClass = (NoteClass)AllNotes[i];
                    TxtWr.WriteElementString("ImageName", TempNoteClass.MyNote.ImageLocation);
                    // A note at (120, -40) is stored as "120,-40".
                    string Position = TempNoteClass.MyNote.Location.X + "," + TempNoteClass.MyNote.Location.Y;
                    TxtWr.WriteElementString("Location", Position);
                    TxtWr.WriteElementString("Height", TempNoteClass.MyNote.Height.ToString());
                    TxtWr.WriteElementString("Color", TempNoteClass.MyNote.Tag.ToString());
                    TxtWr.WriteElementString("TextBox", TempNoteClass.MyNote.rtbText.Text);
                }
            }
            TxtWr.WriteEndElement();
            TxtWr.WriteEndDocument();
            TxtWr.Flush();
            TxtWr.Close();
        }

        private void XMLReadSavedNotes()
        {
            // Values build up across elements and are not reset between records. A record that
            // leaves out Height or Color reuses the previous note's value, or 100 and 1 for the
            // first note.
            if (!File.Exists(XMLSavedNotesFileName)) return;

            string ImageName = "";
            Point Location = new Point();
            int Height = 100;
            int Color = 1;

            XmlTextReader TxtR = new XmlTextReader(XMLSavedNotesFileName);
            TxtR.XmlResolver = null;

            while (TxtR.Read())
            {
                if (TxtR.NodeType == XmlNodeType.Element)
                {
                    if (TxtR.Name == "ImageName")
                    {
                        TxtR.Read();
                        ImageName = TxtR.Value;
                    }
                    else if (TxtR.Name == "Location")
                    {
                        TxtR.Read();
                        // Splits at the last comma: for "120,-40" NewLoc is 3, so X comes from
                        // "120" and Y from "-40".
                        int NewLoc = TxtR.Value.LastIndexOf(',');
                        Location.X = Convert.ToInt32(TxtR.Value.Substring(0, NewLoc));
                        Location.Y = Convert.ToInt32(TxtR.Value.Remove(0,NewLoc+1));
                    }
                    else if (TxtR.Name == "Height")
                    {
                        TxtR.Read();
                        Height = Convert.ToInt32(TxtR.Value);
                    }
                    else if (TxtR.Name == "Color")
                    {
                        TxtR.Read();
                        Color = Convert.ToInt32(TxtR.Value);
                    }
                    else if (TxtR.Name == "TextBox")
                    {
                        TxtR.Read();
                        string NoteText = TxtR.Value;
                        // Leading and trailing whitespace around the stored text is dropped.
                        NoteText = NoteText.Trim();
                        // A record whose image file no longer exists is skipped without notice.
                        if (File.Exists(ImageName)) CreateNewNote(ImageName, Height, NoteText, Location, Color);
                    } 
                }
            }
            TxtR.Close();
        }

        private void XMLReadNewNote()
        {
            // The watcher can raise several events for one write; once the first read has deleted
            // the file, later calls return here.
            if (!File.Exists(XMLNewNoteFileName)) return;

            XmlTextReader TxtR = new XmlTextReader(XMLNewNoteFileName);
            TxtR.XmlResolver = null;

            while (TxtR.Read())
            {
                if ((TxtR.NodeType == XmlNodeType.Element) && (TxtR.Name == "Path"))
                {
                    TxtR.Read();
                    if (File.Exists(TxtR.Value))
                    {
                        // Each listed image that exists becomes a note near the right edge. With
                        // RightOfScreens 1920 and TopOfScreens 10, the first is placed at (1900,
                        // 20) and the next at (1900, 40); the offset is never reset.
                        Point Location = new Point(RightOfScreens - 20, TopOfScreens + TopOfScreenOffset);
                        TopOfScreenOffset += 20;
                        CreateNewNote(TxtR.Value, 100, "", Location, 1);
                    }
                }
            }
            TxtR.Close();
            // The file is deleted after reading, so the same capture is not added twice. The notes
            // exist by now, so while the capture tool still holds the file only the delete is
            // retried, up to 100 times at 50 ms.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    File.Delete(XMLNewNoteFileName);
                }
                catch (IOException)
                {
                    Thread.Sleep(50);
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Returns false and registers the logon entry when the options file is missing. Otherwise
        /// SaveOnExit sets the two save flags, where any text other than Save or Discard clears
        /// both, and Start adds or removes the logon entry.
        /// </summary>
        private bool XMLReadOptions()
        {
            if (!File.Exists(XMLOptionsFileName)) 
            {
                AlwaysSave = false;
                AlwaysDontSave = false;
                StartUpSendTo();
                return false;
            }            

            XmlTextReader TxtR = new XmlTextReader(XMLOptionsFileName);
            TxtR.XmlResolver = null;

            while (TxtR.Read())
            {
                if (TxtR.NodeType == XmlNodeType.Element)
                {
                    if (TxtR.Name == "SaveOnExit")
                    {
                        TxtR.Read();
                        if (TxtR.Value == "Save")
                        {
                            AlwaysSave = true;
                            AlwaysDontSave = false;
                        }
                        else if (TxtR.Value == "Discard")
                        {
                            AlwaysSave = false;
                            AlwaysDontSave = true;
                        }
                        else
                        {
                            AlwaysSave = false;
                            AlwaysDontSave = false;
                        }
                    }
                    else if (TxtR.Name == "Start")
                    {
                        TxtR.Read();
                        if (TxtR.Value == "True")
                        {
                            StartUpSendTo();
                        }
                        else
                        {
                            StartUpDeleteFrom();
                        }                        
                    }
                    else if (TxtR.Name == "WorkingDirectory")
                    {
                        TxtR.Read();
                        WorkingDirectory = TxtR.Value;
                    }
                }
            }
            TxtR.Close();
            return true;
        }

        private void rollUpNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each note gets its double-click handler run and is then stacked right-aligned at the
            // rightmost edge. With RightOfScreens 1920, TopOfScreens 10 and notes 200 wide and 24
            // high, they land at (1720, 10), (1720, 34) and so on down the screen.
            Point Loc = new Point(RightOfScreens, TopOfScreens);
            foreach (NoteClass aTempNoteClass in AllNotes)
            {
                aTempNoteClass.MyNote.Note_MouseDoubleClick(null, null);
                Loc.X = RightOfScreens - aTempNoteClass.MyNote.Width;
                aTempNoteClass.MyNote.Location = Loc;
                Loc.Y += aTempNoteClass.MyNote.Height;
            }

            // Focus is moved in reverse order, so the first note in AllNotes is the last to
            // receive it.
            for (int i = AllNotes.Count - 1; i > -1; i--)
            {
                NoteClass aTempNoteClass = (NoteClass)AllNotes[i];
                aTempNoteClass.MyNote.rtbText.Focus();
            }
        }

        private void showAllNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (NoteClass aTempNoteClass in AllNotes)
            {
                aTempNoteClass.MyNote.Show();
                if (SetActiveWindow(aTempNoteClass.MyNote.Handle))
                {
                    aTempNoteClass.MyNote.rtbText.Focus();
                }
            }
        }

        private void hideAllNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (NoteClass aTempNoteClass in AllNotes)
            {
                aTempNoteClass.MyNote.Hide();
            }
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag keeps a second Options dialog from opening while ShowDialog has not
            // returned.
            if (!_OptionsOpen)
            {
                _OptionsOpen = true;
                Options FormOptions = new Options();
                FormOptions.SetPointerToManager(this);
                FormOptions.ShowDialog();
                // The options are read again after the dialog closes, so its changes to the save
                // flags and the logon entry take effect at once.
                XMLReadOptions();
                _OptionsOpen = false;
            }
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e) 
        {
            System.Windows.Forms.HelpProvider showHelp = new System.Windows.Forms.HelpProvider();
            // The help file is expected in the executable's folder.
            showHelp.HelpNamespace = Application.ExecutablePath.Replace("SnagItNotes.exe", HelpFileName);
            System.Windows.Forms.Help.ShowHelp(this, showHelp.HelpNamespace);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog only appears when neither save flag is set. SOEResult 1 saves and closes,
            // 2 discards and closes, and 3 makes the tray icon visible again and keeps running.
            // Any other value falls through and saves.
            if (!AlwaysDontSave && !AlwaysSave && !_SaveOnExitOpen)
            {
                _SaveOnExitOpen = true;
                SaveOnExit FormSaveOnExit = new SaveOnExit();
                FormSaveOnExit.SetPointerToManager(this);
                FormSaveOnExit.ShowDialog();
                _SaveOnExitOpen = false;
                SystemTrayIcon.Visible = false;
                switch (SOEResult)
                {
                    case 1:
                        // When the always box was ticked, a temporary Options form records the
                        // choice in the options file, so later exits skip the dialog.
                        if (SOEAlwaysChecked) 
                        {
                            Options TempOptionsForm = new Options();
                            TempOptionsForm.rbSave.Checked = true;
                            TempOptionsForm.WriteXMLOptions();
                            TempOptionsForm.Close();
                        }
                        XMLWriteSavedNotes();
                        Close();
                        return;
                    case 2:
                        if (SOEAlwaysChecked) 
                        {
                            Options TempOptionsForm = new Options();
                            TempOptionsForm.rbDiscard.Checked = true;
                            TempOptionsForm.WriteXMLOptions();
                            TempOptionsForm.Close();
                        }
                        // Discarding deletes the saved-notes file and closes every note, but
                        // leaves the image files and the logon entry in place.
                        if (File.Exists(XMLSavedNotesFileName)) File.Delete(XMLSavedNotesFileName);
                        foreach (NoteClass aTempNoteClass in AllNotes)
                        {
                            aTempNoteClass.MyNote.Close();
                        }
                        AllNotes.Clear();
                        Close();
                        return;
                    case 3:
                        SystemTrayIcon.Visible = true;
                        return;
                }
            }
            if (AlwaysDontSave)
            {
                if (File.Exists(XMLSavedNotesFileName)) File.Delete(XMLSavedNotesFileName);
                foreach (NoteClass aTempNoteClass in AllNotes)
                {
                    aTempNoteClass.MyNote.Close();
                }
                AllNotes.Clear();
            }
            else
            {
                XMLWriteSavedNotes();
            }
            SystemTrayIcon.Visible = false;
            Close();
        }

        private void SystemTrayIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            showAllNotesToolStripMenuItem_Click(null, null);
        }

        private void WatchXML_LastWrite(object source, FileSystemEventArgs e)
        {
            // Reading is retried whenever an IOException occurs, up to 100 times at 50 ms. Because
            // SynchronizingObject is this form, the handler runs on the UI thread, and each retry
            // blocks the interface while it waits.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    XMLReadNewNote();
                }
                catch (IOException)
                {
                    Thread.Sleep(50);
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Pairs with PinOnAllNotes. Notes overlapping Rect record their TopMost state in LastPin
        /// and lose TopMost; PinOnAllNotes later restores it only for notes that still overlap the
        /// rectangle it is given.
        /// </summary>
        public void PinOffAllNotes(Rectangle Rect)
        {
            foreach (NoteClass aTempNoteClass in AllNotes)
            {
                Rectangle TempNote = new Rectangle(aTempNoteClass.MyNote.Left, aTempNoteClass.MyNote.Top, aTempNoteClass.MyNote.Width, aTempNoteClass.MyNote.Height);
                if (TempNote.IntersectsWith(Rect))
                {
                    aTempNoteClass.MyNote.LastPin = aTempNoteClass.MyNote.TopMost;
                    if (aTempNoteClass.MyNote.LastPin) aTempNoteClass.MyNote.TopMost = false;
                }
            }
        }

        public void PinOnAllNotes(Rectangle Rect)
        {
            foreach (NoteClass aTempNoteClass in AllNotes)
            {
                Rectangle TempNote = new Rectangle(aTempNoteClass.MyNote.Left, aTempNoteClass.MyNote.Top, aTempNoteClass.MyNote.Width, aTempNoteClass.MyNote.Height);
                if (TempNote.IntersectsWith(Rect) && aTempNoteClass.MyNote.LastPin)
                {
                    aTempNoteClass.MyNote.TopMost = true;
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_QUERYENDSESSION)
            {
                // Notes are written before the message is passed on, so they are saved whichever
                // way the session ends.
                XMLWriteSavedNotes();
            }
            base.WndProc(ref m);
        }
        
        /// <summary>
        /// Wraps one Note; DeleteThisNote finds a wrapper by comparing its MyNote with the sender
        /// using Equals.
        /// </summary>
        public class NoteClass
        {
            private Note _NewNote;

            public NoteClass(Note NewNote)
            {
                _NewNote = NewNote;
            }

            public Note MyNote
            {
                get { return _NewNote; }
                set { _NewNote = value; }
            }
        }
    }
}
