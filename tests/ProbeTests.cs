using System;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

public class ProbeTests
{
    private readonly ITestOutputHelper output;
    public ProbeTests(ITestOutputHelper output) { this.output = output; }

    [Fact]
    public void Probe()
    {
        output.WriteLine("exe=" + Application.ExecutablePath);
        output.WriteLine("args=" + string.Join("|", Environment.GetCommandLineArgs()));
        output.WriteLine("cwd=" + Environment.CurrentDirectory + " thread=" + System.Threading.Thread.CurrentThread.GetApartmentState());
        var f = new SnagItNotes.Options();
        f.rbSave.Checked = true;
        output.WriteLine("save/discard " + f.rbSave.Checked + f.rbDiscard.Checked);
        f.rbDiscard.Checked = true;
        output.WriteLine("save/discard " + f.rbSave.Checked + f.rbDiscard.Checked);
    }
}
