// Stand-in for the native licence client (ShLicense): the licence file check, the licence server
// check and the connection queries. It always refuses: no key, file, setting, server or date passes
// it, and it makes no network call.
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>Constructs the licence object in the memory the caller allocated.</summary>
    internal static unsafe ShLicense* lxr(ShLicense* license)
    {
        return license;
    }

    /// <summary>Checks a licence file for a product: refused.</summary>
    internal static unsafe int lxs(ShLicense* license, char* file, int product)
    {
        return 0;
    }

    /// <summary>Checks a licence server for a product: no server answers here.</summary>
    internal static unsafe int lxq(ShLicense* license, char* ip, int port, int product, ShLicense.PRODUCT_PLATFORM platform, char* version, char* process)
    {
        return (int)ShLicense.AuthenticatedResults.ANS_ERROR_HOST_UNREACHABLE;
    }

    /// <summary>Releases the licence object's connection.</summary>
    internal static unsafe void lxp(ShLicense* license)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShLicense_KeepConnection(ShLicense* license)
    {
        return false;
    }

    /// <summary>Days left on a limited-term licence; none is granted.</summary>
    internal static unsafe int ShLicense_LimitedTerm(ShLicense* license)
    {
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShLicense_IsManagerProduct(ShLicense* license)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShLicense_IsJalreRexPlusProduct(ShLicense* license)
    {
        return false;
    }
}
