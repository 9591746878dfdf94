// Stand-in for the C runtime's invalid-parameter handler, which libc on Linux does not have:
// like the CRT's, it does not return to its caller.
using System;

internal partial class Module1
{
    internal static void _invalid_parameter_noinfo_noreturn()
    {
        throw new InvalidOperationException("invalid parameter passed to a C runtime function");
    }
}
