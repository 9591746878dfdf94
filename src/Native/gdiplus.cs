/*
 * Binds the GDI+ flat API for building paths, creating pens, drawing shapes and images, locking
 * bitmap pixels, rotating images and encoding them to files or streams. Every import except the
 * allocator, the free and the shutdown returns a Gdiplus.Status instead of throwing, so callers
 * must test it. Creation calls hand the new object back through a pointer-to-pointer, while most
 * later calls take the same object as an int, so a caller converts between the two forms.
 * GdiplusShutdown belongs after every GDI+ object has been deleted.
 */
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// GDI+ flat API (gdiplus.dll; Mono maps it to libgdiplus). GDI+ objects are held as 32-bit ints at
/// most call sites, as the 32-bit code kept them.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Adds a segment to the path's current figure. Successive lines in one figure are joined until
    /// GdipStartPathFigure begins a new one.
    /// </summary>
    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipAddPathLineI(int path, int x1, int y1, int x2, int y2);

    /// <summary>
    /// Memory from the GDI+ allocator goes back through GdipFree, not the C runtime free.
    /// </summary>
    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* GdipAlloc(nuint size);

    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void GdipFree(void* ptr);

    /// <summary>
    /// Fills lockedBitmapData with Scan0 and Stride for the locked rectangle. Every lock needs a
    /// matching GdipBitmapUnlockBits, which writes any changes back.
    /// </summary>
    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipBitmapLockBits(int bitmap, Gdiplus.Rect* rect, uint flags, int format, Gdiplus.BitmapData* lockedBitmapData);

    /// <summary>
    /// Only the stored DPI changes; pixels are not resampled.
    /// </summary>
    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipBitmapSetResolution(int bitmap, float xdpi, float ydpi);

    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipBitmapUnlockBits(int bitmap, Gdiplus.BitmapData* lockedBitmapData);

    /// <summary>
    /// The clone is an independent object that must be deleted on its own.
    /// </summary>
    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipCloneStringFormat(int format, Gdiplus.GpStringFormat** newFormat);

    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipCreatePath(Gdiplus.FillMode brushMode, Gdiplus.GpPath** path);

    /// <summary>
    /// color is ARGB, so 0xFF000000 is opaque black, and width is measured in the given unit.
    /// </summary>
    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipCreatePen1(uint color, float width, Gdiplus.Unit unit, Gdiplus.GpPen** pen);

    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipDeleteGraphics(int graphics);

    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipDeletePath(int path);

    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipDeletePen(int pen);

    /// <summary>
    /// The rectangle bounds the full ellipse. Angles are in degrees, measured clockwise from the
    /// x-axis.
    /// </summary>
    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipDrawArcI(int graphics, int pen, int x, int y, int width, int height, float startAngle, float sweepAngle);

    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipDrawEllipseI(int graphics, int pen, int x, int y, int width, int height);

    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipDrawImageRectI(Gdiplus.GpGraphics* graphics, Gdiplus.GpImage* image, int x, int y, int width, int height);

    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipDrawLineI(int graphics, int pen, int x1, int y1, int x2, int y2);

    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipDrawPath(int graphics, Gdiplus.GpPen* pen, Gdiplus.GpPath* path);

    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipDrawPolygonI(int graphics, int pen, Gdiplus.Point* points, int count);

    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipFillEllipseI(int graphics, int brush, int x, int y, int width, int height);

    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipFillPolygonI(int graphics, int brush, Gdiplus.Point* points, int count, Gdiplus.FillMode fillMode);

    /// <summary>
    /// size is the byte count from GdipGetImageEncodersSize, not numEncoders times the struct size,
    /// because the block also holds the codec strings.
    /// </summary>
    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipGetImageEncoders(uint numEncoders, uint size, Gdiplus.ImageCodecInfo* encoders);

    /// <summary>
    /// Call this first, allocate size bytes, then pass both values to GdipGetImageEncoders.
    /// </summary>
    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipGetImageEncodersSize(uint* numEncoders, uint* size);

    /// <summary>
    /// A 90 or 270 degree rotation swaps the image's width and height.
    /// </summary>
    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipImageRotateFlip(int image, Gdiplus.RotateFlipType rfType);

    /// <summary>
    /// clsidEncoder is the Clsid of an entry from the encoder list, and filename is a
    /// null-terminated UTF-16 string.
    /// </summary>
    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipSaveImageToFile(int image, char* filename, _GUID* clsidEncoder, Gdiplus.EncoderParameters* encoderParams);

    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipSaveImageToStream(int image, IStream* stream, _GUID* clsidEncoder, Gdiplus.EncoderParameters* encoderParams);

    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipSetPenLineJoin(int pen, Gdiplus.LineJoin lineJoin);

    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipSetSmoothingMode(int graphics, Gdiplus.SmoothingMode smoothingMode);

    /// <summary>
    /// Starts a new figure, so the next added line is not joined to the previous one.
    /// </summary>
    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Gdiplus.Status GdipStartPathFigure(int path);

    /// <summary>
    /// token is the value GdiplusStartup returned.
    /// </summary>
    [DllImport("gdiplus.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void GdiplusShutdown(nuint token);
}
