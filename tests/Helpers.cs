using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SnagItNotes;
using Xunit;

// The program keeps its files in the current directory, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class App
{
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    public static string ExeFolder
    {
        get { return Path.GetDirectoryName(typeof(formManager).Assembly.Location); }
    }

    public static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, Members).Invoke(target, args);
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, Members).GetValue(target);
    }

    /// <summary>Runs the message loop until the condition holds or five seconds pass.</summary>
    public static bool Pump(Func<bool> until)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!until() && watch.ElapsedMilliseconds < 5000)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return until();
    }

    /// <summary>Once the message loop shows a form of type T, hands it to act.</summary>
    public static IDisposable WhenShown<T>(Action<T> act) where T : Form
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 100;
        timer.Tick += delegate
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form == null) return;
            timer.Stop();
            act(form);
        };
        timer.Start();
        return timer;
    }
}

/// <summary>
/// A manager in a new working directory, joined to its notes as formManager_Load leaves it. Load
/// itself runs only in the built program, since it finds its folder from the executable's path.
/// </summary>
public abstract class WorkingDirectoryTest : IDisposable
{
    protected readonly string Dir;
    protected formManager Manager;

    protected WorkingDirectoryTest()
    {
        Dir = Path.Combine(Path.GetTempPath(), "notes-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Dir);
        Directory.SetCurrentDirectory(Dir);
        Manager = NewManager();
    }

    protected formManager NewManager()
    {
        formManager manager = new formManager();
        manager.WorkingDirectory = Dir;
        manager.RightOfScreens = Screen.PrimaryScreen.Bounds.Right;
        manager.CreateControl();
        IntPtr handle = manager.Handle;
        return manager;
    }

    protected Note[] Notes
    {
        get { return App.Get<ArrayList>(Manager, "AllNotes").Cast<formManager.NoteClass>().Select(n => n.MyNote).ToArray(); }
    }

    protected string Capture(string name, int width, int height)
    {
        string path = Path.Combine(Dir, name);
        using (Bitmap image = new Bitmap(width, height))
        {
            image.Save(path, ImageFormat.Png);
        }
        return path;
    }

    /// <summary>Hands captures over as the capture tool does, in SnagItNewNote.xml.</summary>
    protected void WriteNewNote(params string[] paths)
    {
        File.WriteAllText(Path.Combine(Dir, "SnagItNewNote.xml"),
            "<NewNote>" + string.Concat(paths.Select(p => "<Path>" + p + "</Path>")) + "</NewNote>");
    }

    protected Note[] OpenCaptures(params string[] paths)
    {
        WriteNewNote(paths);
        App.Call(Manager, "XMLReadNewNote");
        return Notes;
    }

    public void Dispose()
    {
        foreach (Note note in Notes) note.Dispose();
        if (!Manager.IsDisposed)
        {
            App.Get<NotifyIcon>(Manager, "SystemTrayIcon").Visible = false;
            Manager.Dispose();
        }
        Directory.SetCurrentDirectory(Path.GetTempPath());
        Directory.Delete(Dir, true);
    }
}
