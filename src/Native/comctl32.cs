/*
 * Adds a bitmap to an image list through comctl32, with pixels of color crMask made transparent.
 */
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// comctl32 image-list functions.
/// </summary>
internal partial class Module1
{
    [DllImport("comctl32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int ImageList_AddMasked(int himl, HBITMAP__* hbmImage, uint crMask);
}
