/*
 * Declares GDI+ types for managed code: structs that carry only a byte size and no members, and
 * enums with at most one named value. Code holds these structs through pointers or as opaque
 * storage of the declared size, and handles the enum values as plain integers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Gdiplus
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct GpPen
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct GpStringFormat
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct GpBrush
    {
    }
    /// <summary>
    /// Ok is the first member, so it takes the value 0. Any other status arrives only as a cast
    /// integer, which C# allows even though no name matches it.
    /// </summary>
    internal enum Status
    {
        Ok,
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct PointF
    {
    }
    /// <summary>
    /// With no members, this enum can hold only default(RotateFlipType), which is 0, or a cast
    /// integer. The same holds for LineJoin and SmoothingMode.
    /// </summary>
    internal enum RotateFlipType
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SizeF
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct GraphicsPath
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 76)]
    internal struct ImageCodecInfo
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct GpGraphics
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct Bitmap
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct Rect
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Graphics
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct Brush
    {
    }
    internal enum Unit
    {
        /// <summary>
        /// UnitWorld is the only named member, so it has the value 0, which is also the enum's
        /// default.
        /// </summary>
        UnitWorld,
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct Image
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct GpImage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct Color
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Pen
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Point
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Size
    {
    }
    internal enum LineJoin
    {
    }
    internal enum FillMode
    {
        /// <summary>
        /// FillModeAlternate is the only name, so it is both 0 and the value an uninitialised
        /// FillMode field holds.
        /// </summary>
        FillModeAlternate,
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct GpPath
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct BitmapData
    {
    }
    internal enum SmoothingMode
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct StringFormat
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct EncoderParameters
    {
    }
}
