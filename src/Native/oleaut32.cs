using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// oleaut32 BSTR and VARIANT functions. The BSTR is held as a 32-bit int at the call sites.
/// </summary>
internal partial class Module1
{
    [DllImport("oleaut32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern char* SysAllocStringByteLen(int psz, uint len);

    [DllImport("oleaut32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint SysStringByteLen(uint bstr);

    [DllImport("oleaut32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc);
}
