using System;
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

        Assert.False(FileUtillity.CheckFileExist(new[] { "program.exe", folder }));
        Assert.False(FileUtillity.CheckFileExist(new[] { file }));
        Assert.True(FileUtillity.CheckFileExist(new[] { "program.exe", folder, file }));

        Assert.True(FileUtillity.CheckM3Exist(new[] { "a.txt", "b.m3" }));
        Assert.True(FileUtillity.CheckM3Exist(new[] { "first.M3" }));
        Assert.False(FileUtillity.CheckM3Exist(new[] { "program.exe", "a.txt" }));
    }
}
