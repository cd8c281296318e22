/*
 * Wraps a native drawing object held through a pointer: each constructor has it allocated and
 * constructed through Module1, the public methods forward calls on it, and Dispose or the
 * finalizer passes it to Module1.delete.
 */
using System;

namespace JUKI.DrawSewingImage;

public class DrawSewingImage : IDisposable
{
    unsafe private DrawSewingImageLib* DrawSewingImage_;
    private string filePath;
    private int fileType;

    unsafe public DrawSewingImage()
    {
        // If construction throws, the raw block goes to Module1.delete and the exception is
        // rethrown; a null block leaves the pointer null.
        DrawSewingImageLib* lib = (DrawSewingImageLib*)Module1.@new(80);
        try
        {
            DrawSewingImage_ = lib != null ? Module1.Construct(lib) : null;
        }
        catch
        {
            Module1.delete(lib);
            throw;
        }
    }

    unsafe public DrawSewingImage(string fPath, int fType)
    {
        filePath = fPath;
        fileType = fType;

        DrawSewingImageLib* lib = (DrawSewingImageLib*)Module1.@new(80);
        try
        {
            DrawSewingImage_ = lib != null ? Module1.Construct(lib) : null;
        }
        catch
        {
            Module1.delete(lib);
            throw;
        }
    }

    unsafe ~DrawSewingImage()
    {
        Module1.delete(DrawSewingImage_);
    }


    unsafe private void ReleaseNative()
    {
        Module1.delete(DrawSewingImage_);
    }


    unsafe public void SetImageColor(int backGround, int sewingLine, int karaLine, int startMark, int endMark)
    {
        // Each colour is cast to short, so values outside −32768..32767 keep only their low 16
        // bits, e.g. 65537 becomes 1.
        Module1.SetImageColor(DrawSewingImage_, (short)backGround, (short)sewingLine, (short)karaLine, (short)startMark, (short)endMark);
    }


    unsafe public int ChangeM3toVDT(string m3File, byte activeTension, byte middleValue, byte intermediatePresser, string vdtFile)
    {
        return Module1.ChangeM3toVDT(DrawSewingImage_, m3File, activeTension, middleValue, intermediatePresser, vdtFile);
    }


    unsafe virtual protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            Module1.delete(DrawSewingImage_);
        }
        else
        {
            ReleaseNative();
        }
    }


    public void Dispose()
    {
        Dispose(true);
        // Stops the finalizer from running after Dispose(true) has already passed the pointer to
        // Module1.delete.
        System.GC.SuppressFinalize(this);
    }
}
