/*
 * Base class for the interop nodes, holding one static flag that starts true.
 */
namespace msclr.interop
{
    internal class context_node_base
    {
        public static bool _Needs_Context = true;
    }
}
