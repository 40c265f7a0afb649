/*
 * Checks the tray manager's behaviour through its menu and tray handlers, which the tests invoke
 * by name through App.Call instead of clicking real controls. Each test opens capture notes from a
 * fresh working directory, drives the manager or one of its dialogs, and checks window state or
 * the files it leaves behind. Dialogs are answered by callbacks registered with App.WhenShown
 * before the call that opens them, because showing them blocks. The options file, the saved-notes
 * file and the logon shortcut are the state carried between runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SnagItNotes;
using Xunit;

public class ManagerTests : WorkingDirectoryTest
{
    [Fact]
    public void TrayMenuHidesShowsAndRollsUpAllNotes()
    {
        Note[] notes = OpenCaptures(Capture("a.png", 300, 200), Capture("b.png", 300, 200));

        // Hiding every note and then double-clicking the tray icon must reverse each other for all
        // open notes, not just the first.
        App.Call(Manager, "hideAllNotesToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.All(notes, note => Assert.False(note.Visible));
        App.Call(Manager, "SystemTrayIcon_MouseDoubleClick", null, null);
        Assert.All(notes, note => Assert.True(note.Visible));

        // Rolling up shrinks each note to its title bar, aligns its right edge with
        // Manager.RightOfScreens and stacks the notes with no gap, so note 0's bottom is note 1's
        // top.
        App.Call(Manager, "rollUpNotesToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.All(notes, note => Assert.Equal(Note.TitleBarHeight, note.Height));
        Assert.All(notes, note => Assert.Equal(Manager.RightOfScreens, note.Right));
        Assert.Equal(notes[0].Bottom, notes[1].Top);
    }

    [Fact]
    public void OptionsAreWrittenThenAppliedAndStartAtLogonFollows()
    {
        // Without an options file the program asks on exit and registers itself to start at logon.
        Assert.False((bool)App.Call(Manager, "XMLReadOptions"));
        Assert.Contains("Exec=\"" + Application.ExecutablePath + "\"", File.ReadAllText("\\SnagIt Notes.lnk"));
        Options options = new Options();
        Assert.True(App.Get<RadioButton>(options, "rbAsk").Checked);
        Assert.True(App.Get<CheckBox>(options, "cbStart").Checked);

        // OK applies the new settings to this manager, as the AlwaysDontSave check below shows, so
        // the pointer must be set before btnOK_Click.
        options.SetPointerToManager(Manager);
        options.rbDiscard.Checked = true;
        App.Get<CheckBox>(options, "cbStart").Checked = false;
        App.Call(options, "btnOK_Click", null, EventArgs.Empty);

        // Now that an options file exists, reading it returns true, clearing Start removes the
        // shortcut and a fresh Options form loads the stored choices.
        Assert.True((bool)App.Call(Manager, "XMLReadOptions"));
        Assert.True(App.Get<bool>(Manager, "AlwaysDontSave"));
        Assert.False(App.Get<bool>(Manager, "AlwaysSave"));
        Assert.False(File.Exists("\\SnagIt Notes.lnk"));
        Assert.Equal(Dir, Manager.WorkingDirectory);
        options = new Options();
        Assert.True(options.rbDiscard.Checked);
        Assert.False(App.Get<CheckBox>(options, "cbStart").Checked);
    }

    [Fact]
    public void ExitWithSaveAlwaysRestoresTheNotesAtTheNextStart()
    {
        Note[] notes = OpenCaptures(Capture("a.png", 300, 200), Capture("b.png", 300, 200));
        notes[0].Location = new Point(100, 150);
        notes[0].rtbText.Text = "first caption";
        App.Get<ToolStripMenuItem>(notes[0], "toolStripGreen").PerformClick();
        notes[1].Note_MouseDoubleClick(notes[1], null);
        // The grown height is recorded after the caption is set, so the restored note must return
        // to the same size, not to a one-line height.
        int height = notes[0].Height;

        // Ticking Always and choosing Save both saves the notes and stores Save in the options
        // file, so later exits no longer ask.
        App.WhenShown<SaveOnExit>(dialog =>
        {
            App.Get<CheckBox>(dialog, "cbAlways").Checked = true;
            App.Get<Button>(dialog, "btnSave").PerformClick();
        });
        bool closed = false;
        Manager.FormClosed += delegate { closed = true; };
        App.Call(Manager, "exitToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.True(closed);
        Assert.Contains("<SaveOnExit>Save</SaveOnExit>", File.ReadAllText("OptionsFile.xml"));

        // A new manager has to rebuild both notes only from the saved file: position, height,
        // colour Tag 5 from the green item, caption, and the second note's rolled-up height.
        foreach (Note note in notes) note.Dispose();
        Manager = NewManager();
        App.Call(Manager, "XMLReadSavedNotes");
        Note[] back = Notes;
        Assert.Equal(2, back.Length);
        Assert.Equal(new Point(100, 150), back[0].Location);
        Assert.Equal(height, back[0].Height);
        Assert.Equal(5, back[0].Tag);
        Assert.Equal("first caption", back[0].rtbText.Text);
        Assert.Equal(Note.TitleBarHeight, back[1].Height);
    }

    [Fact]
    public void ExitCancelledKeepsRunningAndStoredDiscardDropsTheSavedNotes()
    {
        OpenCaptures(Capture("a.png", 300, 200));
        // The saved-notes file is written first, so the Discard exit below can be seen deleting
        // it.
        Manager.XMLWriteSavedNotes();
        NotifyIcon tray = App.Get<NotifyIcon>(Manager, "SystemTrayIcon");

        // Closing the dialog any other way than Save or Discard keeps the program running.
        App.WhenShown<SaveOnExit>(dialog => dialog.Close());
        App.Call(Manager, "exitToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.False(Manager.IsDisposed);
        Assert.True(tray.Visible);

        // A stored Discard skips the dialog, closes the manager and removes the earlier saved
        // notes.
        File.WriteAllText("OptionsFile.xml", "<Options><SaveOnExit>Discard</SaveOnExit><Start>False</Start></Options>");
        App.Call(Manager, "XMLReadOptions");
        bool asked = false;
        using (App.WhenShown<SaveOnExit>(dialog => { asked = true; dialog.Close(); }))
        {
            App.Call(Manager, "exitToolStripMenuItem_Click", null, EventArgs.Empty);
        }
        Assert.False(asked);
        Assert.True(Manager.IsDisposed);
        Assert.False(File.Exists("SavedSnagItNotes.xml"));
    }

    [Fact]
    public void SessionEndSavesTheNotes()
    {
        OpenCaptures(Capture("a.png", 300, 200));

        // Message 0x11 goes straight to WndProc with no parameters, and it alone has to write the
        // saved-notes file holding the capture's full path.
        App.Call(Manager, "WndProc", Message.Create(Manager.Handle, 0x11, IntPtr.Zero, IntPtr.Zero));

        Assert.Contains(Path.Combine(Dir, "a.png"), File.ReadAllText("SavedSnagItNotes.xml"));
    }

    [Fact]
    public void DialogIsNotHiddenUnderFloatingNotes()
    {
        Note[] notes = OpenCaptures(Capture("a.png", 300, 200), Capture("b.png", 300, 200));
        Rectangle screen = Screen.PrimaryScreen.WorkingArea;
        // On a 1920 by 1040 working area note 0 sits at (810, 420), under the centred dialog,
        // while note 1 stays in the corner.
        notes[0].Location = new Point(screen.Width / 2 - 150, screen.Height / 2 - 100);
        notes[1].Location = new Point(0, 0);
        bool[] floatingWhileShown = null;

        App.WhenShown<Options>(dialog =>
        {
            floatingWhileShown = notes.Select(note => note.TopMost).ToArray();
            App.Get<Button>(dialog, "btnCancel").PerformClick();
        });
        App.Call(Manager, "optionsToolStripMenuItem_Click", null, EventArgs.Empty);

        // Only the note under the dialog loses TopMost while it is shown, and every note floats
        // again once it is cancelled.
        Assert.Equal(new[] { false, true }, floatingWhileShown);
        Assert.All(notes, note => Assert.True(note.TopMost));
    }
}
