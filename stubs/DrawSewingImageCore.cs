// Stand-in for the native core of the DrawSewingImage library, whose source is not part of this
// project: DrawSewingImageLib and the Module1 members that DrawSewingImage.cs calls. The M3 and VDT
// layouts it reads and writes are its own plain ones, described in README.md.
using System;
using System.IO;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 80)]
public struct DrawSewingImageLib
{
    public short backGround;
    public short sewingLine;
    public short karaLine;
    public short startMark;
    public short endMark;
}

public static class Module1
{
    unsafe public static void* @new(int size)
    {
        return (void*)Marshal.AllocHGlobal(size);
    }

    unsafe public static DrawSewingImageLib* Construct(DrawSewingImageLib* lib)
    {
        *lib = new DrawSewingImageLib();
        return lib;
    }

    unsafe public static void SetImageColor(DrawSewingImageLib* lib, short backGround, short sewingLine, short karaLine, short startMark, short endMark)
    {
        lib->backGround = backGround;
        lib->sewingLine = sewingLine;
        lib->karaLine = karaLine;
        lib->startMark = startMark;
        lib->endMark = endMark;
    }

    unsafe public static void delete(void* pointer)
    {
        if (pointer != null)
        {
            Marshal.FreeHGlobal((IntPtr)pointer);
        }
    }

    // Returns 0 when the VDT file is written, 2 when the M3 file can't be read, 3 when its data is
    // broken and 4 when the VDT file can't be written.
    unsafe public static int ChangeM3toVDT(DrawSewingImageLib* lib, string m3File, byte activeTension, byte middleValue, byte intermediatePresser, string vdtFile)
    {
        byte[] m3;
        try
        {
            m3 = File.ReadAllBytes(m3File);
        }
        catch (Exception)
        {
            return 2;
        }

        MemoryStream points = new MemoryStream();
        BinaryWriter pointWriter = new BinaryWriter(points);
        int count = 0;
        int x = 0;
        int y = 0;
        for (int i = 0; ; i += 3)
        {
            if (i + 3 > m3.Length)
            {
                return 3;
            }
            byte code = m3[i];
            if (code == 0xFF)
            {
                break;
            }
            if (code != 0x00 && code != 0x01)
            {
                return 3;
            }
            x += (sbyte)m3[i + 1];
            y += (sbyte)m3[i + 2];
            pointWriter.Write(code);
            pointWriter.Write(x);
            pointWriter.Write(y);
            count++;
        }

        try
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(vdtFile)))
            {
                writer.Write(activeTension);
                writer.Write(middleValue);
                writer.Write(intermediatePresser);
                writer.Write(count);
                writer.Write(points.ToArray());
            }
        }
        catch (Exception)
        {
            return 4;
        }
        return 0;
    }
}
