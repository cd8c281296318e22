/*
 * Drives a Form1 window in-process. It fills the input list, sets the output folder and clicks
 * Convert, then checks the OK/NG list entries and the exact VDT bytes written. It also raises drag
 * events through reflection to check which drops are accepted and that a dropped folder fills the
 * list with its M3 files.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using M3toVdtConverter_01;
using Xunit;

public class FormJobTests
{
    private static String NewFolder()
    {
        // A fresh folder per call keeps tests from seeing each other's files.
        String folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    private static T Find<T>(Form form, String name) where T : Control
    {
        // The search includes nested children, and Single throws unless exactly one control has
        // that name.
        return (T)form.Controls.Find(name, true).Single();
    }

    // Raises a drag event as the window system would, through the control's protected handler.
    private static void Raise(Control control, String handler, DragEventArgs e)
    {
        // Looking the method up on Control reaches the protected OnDragEnter or OnDragDrop
        // handler, which raises the control's event.
        typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
    }

    [Fact]
    public void ConvertWritesVdtFilesAndMarksBrokenM3AsNg()
    {
        String input = NewFolder();
        String output = NewFolder();
        String standard = Path.Combine(input, "AMS00042.M3");
        String other = Path.Combine(input, "pattern.M3");
        String broken = Path.Combine(input, "broken.M3");
        File.WriteAllBytes(standard, new byte[] { 0x00, 0x0A, 0x00, 0x01, 0x00, 0x0A, 0x00, 0xFB, 0x00, 0xFF, 0x00, 0x00 });
        // This file holds one triple (0x01, -2 as a signed byte, 3) and then 0xFF. The expected
        // VDT counts one point, so bytes after 0xFF are ignored.
        File.WriteAllBytes(other, new byte[] { 0x01, 0xFE, 0x03, 0xFF, 0x00, 0x00, 0x07 });
        // The second triple starts with 0x07 rather than 0x00 or 0x01. For this file the test
        // expects NG and no VDT.
        File.WriteAllBytes(broken, new byte[] { 0x00, 0x01, 0x01, 0x07, 0x00, 0x00, 0xFF, 0x00, 0x00 });

        using (Form1 form = new Form1())
        {
            form.Show();
            ListBox list = Find<ListBox>(form, "InputFileList");
            list.Items.AddRange(new object[] { standard, other, broken });
            Find<TextBox>(form, "OutputFolder").Text = output + Path.DirectorySeparatorChar;
            Find<Button>(form, "Convert").PerformClick();

            // Each path gets an OK or NG prefix, and an error line is expected after the entries.
            Assert.Equal(new[] { "OK      " + standard, "OK      " + other, "NG      " + broken, "------Error------" },
                list.Items.Cast<object>().Select(item => item.ToString()).ToArray());
        }
        // Three header bytes come first, then the count 3 as a little-endian int. Each point is a
        // code byte plus running x and y ints: (10,0), (10,10), (5,10). So every M3 triple adds
        // signed steps, for example 0xFB as -5, to the previous position.
        Assert.Equal(new byte[] { 0x28, 0x00, 0x14, 3, 0, 0, 0,
                                  0x00, 0x0A, 0, 0, 0, 0x00, 0, 0, 0,
                                  0x01, 0x0A, 0, 0, 0, 0x0A, 0, 0, 0,
                                  0x00, 0x05, 0, 0, 0, 0x0A, 0, 0, 0 },
            File.ReadAllBytes(Path.Combine(output, "VD00042.VDT")));
        Assert.Equal(new byte[] { 0x28, 0x00, 0x14, 1, 0, 0, 0, 0x01, 0xFE, 0xFF, 0xFF, 0xFF, 0x03, 0, 0, 0 },
            File.ReadAllBytes(Path.Combine(output, "pattern.VDT")));
        Assert.False(File.Exists(Path.Combine(output, "broken.VDT")));
    }

    [Fact]
    public void DroppedFolderFillsListWithItsM3Files()
    {
        String folder = NewFolder();
        File.WriteAllBytes(Path.Combine(folder, "a.M3"), new byte[0]);
        File.WriteAllBytes(Path.Combine(folder, "b.M3"), new byte[0]);
        File.WriteAllBytes(Path.Combine(folder, "notes.txt"), new byte[0]);

        using (Form1 form = new Form1())
        {
            ListBox list = Find<ListBox>(form, "InputFileList");
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { folder });
            DragEventArgs drag = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            Raise(list, "OnDragEnter", drag);
            // A lone folder is accepted as a copy, but mixing it with a file is refused.
            Assert.Equal(DragDropEffects.Copy, drag.Effect);

            DragEventArgs fileDrag = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { folder, Path.Combine(folder, "a.M3") }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            Raise(list, "OnDragEnter", fileDrag);
            Assert.Equal(DragDropEffects.None, fileDrag.Effect);

            Raise(list, "OnDragDrop", drag);
            // Sorting removes any dependence on folder listing order, and notes.txt must not
            // appear.
            Assert.Equal(new[] { Path.Combine(folder, "a.M3"), Path.Combine(folder, "b.M3") },
                list.Items.Cast<object>().Select(item => item.ToString()).OrderBy(path => path).ToArray());
        }
    }
}
