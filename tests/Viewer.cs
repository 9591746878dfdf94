using System;
using System.Reflection;
using System.Windows.Forms;
using JalreRexNETInterop;

namespace JalreRex.NET.Interop.Tests
{
    /// <summary>A JalreRex created by the start on a WinForms control, as a host program creates it.</summary>
    internal sealed class Viewer : IDisposable
    {
        internal readonly Control Host = new Control();
        internal readonly JalreRexNETInterop.JalreRex Rex;

        /// <summary>The core handle the control holds.</summary>
        internal readonly int Core;

        internal Viewer(int product = 0)
        {
            Rex = new JalreRexNETInterop.JalreRex(Host.Handle, "no-such.lic", product);
            Core = (int)typeof(JalreRexNETInterop.JalreRex).GetProperty("CoreHandle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Rex);
        }

        /// <summary>The engine stand-in's state behind this control, where a test seeds a model.</summary>
        internal Module1.EngineState Engine
        {
            get { return Module1.Engine(Core); }
        }

        public void Dispose()
        {
            Rex.Dispose();
            Host.Dispose();
        }
    }
}
