/*
 * Checks a single capture note: where it opens, how its image and caption size the window, rolling
 * up, dragging, colours, pinning, copying, editing and closing. Notes come from OpenCaptures,
 * which returns every open note in creation order, so a later call's new note is picked by index.
 * Handlers are called by name through App.Call, and App.Pump keeps processing messages until a
 * condition holds, for changes that arrive through file watchers. Pinning is shared state, because
 * each new note takes the last pin choice, so that test restores it in a finally block.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SnagItNotes;
using Xunit;

public class NoteTests : WorkingDirectoryTest
{
    [Fact]
    public void CaptureBecomesNoteAtRightEdgeAndLaterOnesLower()
    {
        Note[] notes = OpenCaptures(Capture("a.png", 300, 200), Capture("b.png", 300, 200));

        Assert.Equal(2, notes.Length);
        // No frame: the note draws its own border on the whole window.
        Assert.Equal(notes[0].Size, notes[0].ClientSize);
        // The first note is flush with the working area's right edge, and each later one opens 20
        // pixels lower.
        Assert.Equal(Screen.PrimaryScreen.WorkingArea.Right, notes[0].Right);
        Assert.Equal(notes[0].Top + 20, notes[1].Top);
        // The new-note file is gone once its notes are open, so writing it again counts as a fresh
        // request.
        Assert.False(File.Exists("SnagItNewNote.xml"));

        // While the program runs, the watcher reads the file whenever it is written.
        WatchXml();
        WriteNewNote(Capture("c.png", 300, 200));
        Assert.True(App.Pump(() => Notes.Length == 3));
    }

    void WatchXml()
    {
        // The watcher only raises events after it points at the test folder and is enabled;
        // without this the third capture would never be read.
        FileSystemWatcher watch = App.Get<FileSystemWatcher>(Manager, "WatchXML");
        watch.Path = Dir;
        watch.EnableRaisingEvents = true;
    }

    [Fact]
    public void SmallCaptureIsFullSizeAndBigOneZooms()
    {
        Note small = OpenCaptures(Capture("small.png", 400, 300))[0];
        Assert.Equal(new Size(400, 300), small.pbImage.Size);
        Assert.False(App.Get<Button>(small, "btnToggle").Enabled);

        Note big = OpenCaptures(Capture("big.png", 900, 300))[1];
        // The image width is capped at 35 percent of the working area: at 1920 pixels the limit is
        // 672, so the 900-pixel capture is scaled to 672, the 400-pixel one keeps its size, and
        // only the scaled one gets an enabled toggle.
        int limit = (int)Math.Round(0.35 * Screen.FromControl(big).WorkingArea.Width);
        Assert.Equal(limit, big.pbImage.Width);
        Assert.True(App.Get<Button>(big, "btnToggle").Enabled);

        // The toggle switches between full size and the limit, and a second press returns to the
        // capped width.
        App.Call(big, "btnToggle_Click", null, EventArgs.Empty);
        Assert.Equal(new Size(900, 300), big.pbImage.Size);
        App.Call(big, "btnToggle_Click", null, EventArgs.Empty);
        Assert.Equal(limit, big.pbImage.Width);
    }

    [Fact]
    public void CaptionGrowsTheNoteAndHintShowsOnlyWhileEmpty()
    {
        Note note = OpenCaptures(Capture("a.png", 300, 200))[0];
        Label hint = App.Get<Label>(note, "lbTypeHere");
        int oneLine = note.Height;
        Assert.True(hint.Visible);

        // Three lines add at least two font heights to the one-line height, and any text hides the
        // hint.
        note.rtbText.Text = "one\ntwo\nthree";
        Assert.True(note.Height >= oneLine + 2 * note.rtbText.Font.Height);
        Assert.False(hint.Visible);

        // Clearing the caption must shrink the note back exactly, not just stop it growing.
        note.rtbText.Text = "";
        Assert.Equal(oneLine, note.Height);
        Assert.True(hint.Visible);
        // Clicking the hint hides it even while the caption is still empty.
        App.Call(note, "lbTypeHere_Click", null, EventArgs.Empty);
        Assert.False(hint.Visible);
    }

    [Fact]
    public void DoubleClickRollsUpToTitleBarShowingCaptionAndRestores()
    {
        Note note = OpenCaptures(Capture("a.png", 300, 200))[0];
        // The caption is long enough to fill the title bar, so rolled-up text is sure to reach the
        // gap between the copy and pin buttons.
        note.rtbText.Text = "a caption far too long to fit between the buttons of the rolled-up title bar";
        int height = note.Height;

        note.Note_MouseDoubleClick(note, null);
        Assert.Equal(Note.TitleBarHeight, note.Height);
        using (Bitmap shown = new Bitmap(note.Width, note.Height))
        {
            note.DrawToBitmap(shown, new Rectangle(Point.Empty, note.Size));
            Button copy = App.Get<Button>(note, "btnSaveClip"), pin = App.Get<Button>(note, "btnPin");
            // Counts pixel columns between the copy and pin buttons that have any pixel darker
            // than brightness 0.3; at least one means caption text is drawn there.
            int dark = Enumerable.Range(copy.Right, pin.Left - copy.Right).Count(x =>
                Enumerable.Range(0, note.Height).Any(y => shown.GetPixel(x, y).GetBrightness() < 0.3));
            Assert.True(dark > 0);
        }

        note.Note_MouseDoubleClick(note, null);
        Assert.Equal(height, note.Height);
    }

    [Fact]
    public void DragMovesTheNoteWithTheMouse()
    {
        Note note = OpenCaptures(Capture("a.png", 300, 200))[0];

        // A press at (10, 5) inside the note with the cursor at (500, 400) keeps that offset while
        // dragging, so the note moves to (490, 395).
        Cursor.Position = new Point(500, 400);
        App.Call(note, "Note_MouseDown", note, new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
        App.Call(note, "Note_MouseMove", note, new MouseEventArgs(MouseButtons.Left, 0, 10, 5, 0));
        Assert.Equal(new Point(490, 395), note.Location);
        App.Call(note, "Note_MouseUp", note, new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));

        // A press on the image counts from the note's corner, not the image's.
        Cursor.Position = new Point(300, 300);
        // When the image sends the event, its Left and Top are added to the press offset so the
        // note's corner stays under the right point.
        App.Call(note, "Note_MouseDown", note.pbImage, new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
        App.Call(note, "Note_MouseMove", note.pbImage, new MouseEventArgs(MouseButtons.Left, 0, 10, 5, 0));
        Assert.Equal(new Point(300 - 10 - note.pbImage.Left, 300 - 5 - note.pbImage.Top), note.Location);
        App.Call(note, "Note_MouseUp", note.pbImage, new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));

        Cursor.Position = new Point(100, 100);
        // After the button is released, a move with no button pressed must leave the note where it
        // is.
        App.Call(note, "Note_MouseMove", note, new MouseEventArgs(MouseButtons.None, 0, 10, 5, 0));
        Assert.Equal(new Point(300 - 10 - note.pbImage.Left, 300 - 5 - note.pbImage.Top), note.Location);
    }

    [Fact]
    public void ColourMenuColoursTheNote()
    {
        Note note = OpenCaptures(Capture("a.png", 300, 200))[0];

        // The blue item stores colour number 3 in Tag and sets Color1 to the light blue that goes
        // with it.
        App.Get<ToolStripMenuItem>(note, "toolStripBlue").PerformClick();

        Assert.Equal(3, note.Tag);
        Assert.Equal(Color.FromArgb(236, 244, 251), note.Color1);
    }

    [Fact]
    public void PinSwitchesFloatingAndNewNotesFollowTheLastChoice()
    {
        Note note = OpenCaptures(Capture("a.png", 300, 200))[0];
        Assert.True(note.TopMost);
        // Unpinning also makes later notes open unpinned, so finally pins again before asserting,
        // or other tests would get non-floating notes.
        try
        {
            App.Call(note, "btnPin_Click", null, EventArgs.Empty);
            Assert.False(note.TopMost);
            Assert.False(OpenCaptures(Capture("b.png", 300, 200))[1].TopMost);
        }
        finally
        {
            App.Call(note, "btnPin_Click", null, EventArgs.Empty);
        }
        Assert.True(note.TopMost);
        Assert.True(OpenCaptures(Capture("c.png", 300, 200))[2].TopMost);
    }

    [Fact]
    public void CopyPutsTheImageOnTheClipboard()
    {
        Note note = OpenCaptures(Capture("a.png", 300, 200))[0];

        Clipboard.Clear();
        Assert.False(Clipboard.ContainsImage());

        App.Call(note, "btnSaveClip_Click", null, EventArgs.Empty);

        // Mono keeps the image for other programs, but does not read its own back.
        Assert.True(Clipboard.ContainsImage());
    }

    [Fact]
    public void EditedImageReloadsAndDeletedImageClosesItsNote()
    {
        // The stubs folder goes first on PATH, so the editor started by the edit button is found
        // there.
        string stubs = Path.GetFullPath(Path.Combine(App.ExeFolder, "..", "..", "..", "..", "stubs"));
        Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        Note[] notes = OpenCaptures(Capture("a.png", 300, 200), Capture("b.png", 300, 200));

        App.Call(notes[0], "btnEditSnagIt_Click", null, EventArgs.Empty);
        // The edited file is 320 pixels wide, and the note reloads it and widens to 360.
        Assert.True(App.Pump(() => notes[0].pbImage.Width == 320));
        Assert.Equal(360, notes[0].Width);

        // Deleting the image file must close and dispose its note, leaving the other note as the
        // only open one.
        File.Delete(notes[0].ImageLocation);
        Assert.True(App.Pump(() => Notes.Length == 1));
        Assert.True(notes[0].IsDisposed);
        Assert.Same(notes[1], Notes[0]);
    }

    [Fact]
    public void CloseDeletesNoteAndImageAndTheLastOneEndsTheProgram()
    {
        Note[] notes = OpenCaptures(Capture("a.png", 300, 200), Capture("b.png", 300, 200));
        // Reading options without an options file creates the logon shortcut, and writing saved
        // notes creates the file that closing notes must update.
        App.Call(Manager, "XMLReadOptions");
        Manager.XMLWriteSavedNotes();
        Assert.True(File.Exists("\\SnagIt Notes.lnk"));

        // Closing one note deletes its image file but keeps the saved notes for the rest.
        App.Call(notes[0], "btnClose_Click", null, EventArgs.Empty);
        Assert.False(File.Exists("a.png"));
        Assert.Same(notes[1], Notes.Single());
        Assert.True(File.Exists("SavedSnagItNotes.xml"));

        // Closing the last note also removes the saved-notes file and the shortcut, then disposes
        // the manager.
        App.Call(notes[1], "btnClose_Click", null, EventArgs.Empty);
        Assert.False(File.Exists("b.png"));
        Assert.False(File.Exists("SavedSnagItNotes.xml"));
        Assert.False(File.Exists("\\SnagIt Notes.lnk"));
        Assert.True(Manager.IsDisposed);
    }
}
