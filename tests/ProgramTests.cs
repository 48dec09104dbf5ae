using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

// Each test starts FolderConfig.exe under Mono on the X display, as its users do, presses keys with
// xdotool and reads the exit code (its low byte under Linux) and the ini file.
public class ProgramTests : IDisposable
{
    static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
    readonly string ini = Path.Combine(Path.GetTempPath(), "folderconfig-" + Guid.NewGuid().ToString("N") + ".ini");
    Process program;

    public void Dispose()
    {
        if (!program.HasExited)
        {
            program.Kill();
        }
        File.Delete(ini);
    }

    void Start(params string[] args)
    {
        string commandLine = "\"" + Path.Combine(Dir, "FolderConfig.exe") + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\""));
        program = Process.Start(new ProcessStartInfo("mono", commandLine) { UseShellExecute = false, WorkingDirectory = Path.GetTempPath() });
    }

    static string Xdotool(string args)
    {
        ProcessStartInfo info = new ProcessStartInfo("timeout", "30 xdotool " + args) { UseShellExecute = false, RedirectStandardOutput = true };
        using (Process p = Process.Start(info))
        {
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    // Waits until exactly count windows with this title are shown, and returns their ids. Until the
    // first one shows, one xdotool waits for it (--sync): the X server may refuse the program's
    // connection while other clients come and go.
    static string[] Windows(string title, int count)
    {
        for (Stopwatch clock = Stopwatch.StartNew(); clock.Elapsed.TotalSeconds < 30;)
        {
            string[] ids = Xdotool("search --sync --onlyvisible --name \"^" + title + "$\"").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (ids.Length == count)
            {
                return ids;
            }
            Thread.Sleep(200);
        }
        throw new TimeoutException(count + " windows titled " + title);
    }

    static void Press(string window, string key)
    {
        Xdotool("windowfocus --sync " + window + " key " + key);
    }

    int ExitCode()
    {
        Assert.True(program.WaitForExit(30000), "the program did not end");
        return program.ExitCode;
    }

    [Theory]
    [InlineData("/defaultpathtype 7")]
    [InlineData("/title NoType")]
    [InlineData("/nosuch x /defaultpathtype 1")]
    [InlineData("/defaultpathtype 1 /title")]
    [InlineData("/culture xx-nowhere /defaultpathtype 1")]
    public void RefusedCommandLineShowsTheUsageAndEndsWith2(string commandLine)
    {
        Start(commandLine.Split(' '));
        Press(Windows("FolderConfig", 1)[0], "Return");
        Assert.Equal(2, ExitCode());
    }

    [Theory]
    [InlineData("/defaultpathtype 1 /creator Example /appname Demo", "PathType=1", "Folder=")]
    [InlineData("/defaultpathtype 0 /defaultpath0 data", "PathType=0", "Folder=data")]
    public void EnterSavesTheChoiceInANewFile(string options, string pathType, string folder)
    {
        Start((options + " /title Save /section App /inifile " + ini).Split(' '));
        Press(Windows("Save", 1)[0], "Return");
        Assert.Equal(1, ExitCode());
        Assert.Equal(new[] { "[App]", pathType, folder }, File.ReadAllLines(ini));
    }

    [Fact]
    public void WithoutInifileTheChoiceGoesToFolderIniBesideTheExeUnderMain()
    {
        string beside = Path.Combine(Dir, "folder.ini");
        File.Delete(beside);
        Start("/defaultpathtype", "2", "/title", "Defaults");
        Press(Windows("Defaults", 1)[0], "Return");
        Assert.Equal(1, ExitCode());
        Assert.Equal(new[] { "[Main]", "PathType=2", "Folder=" }, File.ReadAllLines(beside));
        File.Delete(beside);
    }

    [Fact]
    public void TheSavedChoiceIsShownAgainAndOtherSectionsStay()
    {
        string[] saved = { "[Other]", "Key=1", "[App]", "PathType=3", "Folder=/srv/data" };
        File.WriteAllLines(ini, saved);
        Start("/defaultpathtype", "1", "/title", "Saved", "/section", "App", "/inifile", ini);
        Press(Windows("Saved", 1)[0], "Return");
        Assert.Equal(1, ExitCode());
        Assert.Equal(saved, File.ReadAllLines(ini));
    }

    [Fact]
    public void RelativePathOfType3IsRefusedAndCancelWritesNothing()
    {
        Start("/defaultpathtype", "3", "/defaultpath3", "data", "/title", "Refused", "/inifile", ini);
        string dialog = Windows("Refused", 1)[0];
        Press(dialog, "Return");
        Press(Windows("Refused", 2).First(id => id != dialog), "Return");
        Windows("Refused", 1);
        // Without a window manager Mono gives the keys back to the dialog only after a click: the
        // user clicks the path box, then presses Esc.
        Xdotool("mousemove --window " + dialog + " 200 196 click 1");
        Press(dialog, "Escape");
        Assert.Equal(0, ExitCode());
        Assert.False(File.Exists(ini));
    }
}
