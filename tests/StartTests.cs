/*
 * Runs the built executable under mono in its own process and checks it from outside. A start with
 * no note exits cleanly and keeps its directory, and a later start takes a pending capture and
 * keeps running. The tests share files beside the executable.
 */
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using SnagItNotes;
using Xunit;

/// <summary>The built program, started as a user starts it.</summary>
public class StartTests
{
    static Process Start(string arguments)
    {
        // The executable's path is quoted so that a folder with spaces stays one argument.
        ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(App.ExeFolder, "SnagItNotes.exe") + "\" " + arguments);
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        info.RedirectStandardError = true;
        return Process.Start(info);
    }

    [Fact]
    public void StartWithNoNoteEndsQuietlyAndALaterStartUsesTheKeptDirectory()
    {
        string dir = Path.Combine(Path.GetTempPath(), "start-" + Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        using (Process program = Start("\"" + dir + "\""))
        {
            string printed = program.StandardOutput.ReadToEnd() + program.StandardError.ReadToEnd();
            Assert.True(program.WaitForExit(30000));
            Assert.Equal(0, program.ExitCode);
            Assert.DoesNotContain("Exception", printed);
        }
        // The kept directory lets a later start without an argument find its files.
        Assert.Contains(dir, File.ReadAllText(Path.Combine(App.ExeFolder, "WorkingDirectory.xml")));

        string image = Path.Combine(dir, "a.png");
        using (Bitmap capture = new Bitmap(300, 200)) capture.Save(image, ImageFormat.Png);
        string newNote = Path.Combine(dir, "SnagItNewNote.xml");
        // With no argument, the directory can come only from WorkingDirectory.xml.
        TakesTheCapture("", image, newNote);

        // An argument wins over a working directory stored in an options file beside the exe.
        string options = Path.Combine(App.ExeFolder, "OptionsFile.xml");
        File.WriteAllText(options, "<Options><WorkingDirectory>" + Path.GetTempPath() + "</WorkingDirectory></Options>");
        try
        {
            TakesTheCapture("\"" + dir + "\"", image, newNote);
        }
        finally
        {
            // The options file is removed even when the test fails, so later starts don't read it.
            File.Delete(options);
        }
        Directory.Delete(dir, true);
    }

    static void TakesTheCapture(string arguments, string image, string newNote)
    {
        File.WriteAllText(newNote, "<NewNote><Path>" + image + "</Path></NewNote>");
        using (Process program = Start(arguments))
        {
            try
            {
                // The capture counts as taken once SnagItNewNote.xml is gone.
                Assert.True(App.Pump(() => !File.Exists(newNote)));
                // A program showing a note must still be running a second later.
                Assert.False(program.WaitForExit(1000));
            }
            finally
            {
                if (!program.HasExited) program.Kill();
            }
        }
    }

    [Fact]
    public void HelpFileIsWhereTheHelpMenuLooksAndHoldsThePage()
    {
        // helpToolStripMenuItem_Click names the file beside the executable.
        string name = (string)typeof(formManager).GetField("HelpFileName", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        // Putting the help file's name in place of the executable's name gives its path in the
        // same folder.
        string help = typeof(formManager).Assembly.Location.Replace("SnagItNotes.exe", name);

        Assert.Contains("/SnagItNotes.html", File.ReadAllText(help, System.Text.Encoding.ASCII));
    }
}
