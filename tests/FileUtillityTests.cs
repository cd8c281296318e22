/*
 * Tests the two command-line checks directly. It then launches the built assembly under mono with
 * a path that does not exist and expects the window to stay open rather than the process exiting.
 */
using System;
using System.Diagnostics;
using System.IO;
using M3toVdtConverter_01;
using Xunit;

public class FileUtillityTests
{
    [Fact]
    public void CommandLineRulesForFilesAndM3Names()
    {
        String folder = Path.GetTempPath();
        String file = Path.GetTempFileName();

        // The folder is not a file, so this is false. In the next call, the only file sits at
        // index 0, which is skipped.
        Assert.False(FileUtillity.CheckFileExist(new[] { "program.exe", folder }));
        Assert.False(FileUtillity.CheckFileExist(new[] { file }));
        Assert.True(FileUtillity.CheckFileExist(new[] { "program.exe", folder, file }));

        // Case is ignored, and unlike the file check, element 0 is scanned too.
        Assert.True(FileUtillity.CheckM3Exist(new[] { "a.txt", "b.m3" }));
        Assert.True(FileUtillity.CheckM3Exist(new[] { "first.M3" }));
        Assert.False(FileUtillity.CheckM3Exist(new[] { "program.exe", "a.txt" }));
    }

    [Fact]
    public void StartWithMissingPathOpensTheWindow()
    {
        String missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + typeof(Form1).Assembly.Location + "\" \"" + missing + "\"") { UseShellExecute = false };
        using (Process start = Process.Start(info))
        {
            // A start that fails ends at once; an open window runs until it is killed.
            bool exited = start.WaitForExit(5000);
            if (!exited)
            {
                start.Kill();
            }
            Assert.False(exited);
        }
    }
}
