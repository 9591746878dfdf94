// Stand-in for the native 3D CAD viewer engine, which is not in this repository and can't be had.
// It keeps each control's state in managed collections, hands out native memory that the wrapper
// reads and writes by field, and notifies the wrapper through the callbacks the start registered.
// It does not render. The other stubs/Engine.*.cs files add the engine functions family by family.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Event ids that the engine hands to the wrapper's callbacks. pData holds the values of the
/// event-args constructor in order, one 4-byte slot each: an int, a float, a bool as 0 or 1, a
/// string as the int address of a NUL-terminated UTF-16 string, an int array as the int address of
/// its items. ObjectSelecting and ReviewDeleting have a second slot that takes the
/// subscribers' Cancel back.
/// </summary>
internal enum EngineEvent
{
    Progress = 1, ObjectSelected, ObjectSelecting, CustomObjectSelected, CameraStateChanged, MouseClicked,
    ModelTreeScrollUpdate, ModelTreeContextMenu, ModelTreeNodeVisibleChanged, ViewContextMenu,
    ViewToolbarViewChanging, ViewToolbarViewChanged, SectionUpdate, SelectionBox, DrawingMarkupInputTextDialog,
    ReviewChanged, ReviewDeleting, ReviewDeleted, ClashFinished, ClashProgress, LoadNodeFinished,
    NearestObjectsByPicking, OsnapPickingItem, MeasureIntersectionPoint, AvatarPathPositionUpdated,
    AvatarPathAnimationFinished, AvatarPathAnimationPathPositionChanged, PreSelect, AnimationPlaybackPositionChanged,
    AnimationPlaybackFinished, HandleDragFinished, GridSelected, MeshEditNodeRemoved, MeshEditNodeIndexChanged,
    MeshEditNodeVertexChanged, MouseBaseObjectMove, MouseDoubleClick, EdgePolylineMove,
    /// <summary>The node tree is changing: CtrlCallbackFunc3 takes it with node, body and add-file.</summary>
    NodeTreeChanging = 39,
    ViewInputMessage, Drawing2DContextMenu, Drawing2DCreateObject, Drawing2DChangeText, Drawing2DChangeTableText,
    Drawing2DChangeTableTextNumber, Drawing2DChangeBracketTextBy2DView, Drawing2DSelectedHeightRoundBy2DView,
    Drawing2DSetEditValueModeStartBy2DView, Drawing2DSelectedObjectBy2DView, Drawing2DLevelMeasurePickData,
    Drawing2DMoveLevelMeasureDesignPointByRefAxis, Drawing2DMoveLevelMeasureDesignPointByRefEdge,
    Drawing2DLevelMeasureCreateAnOffset, Drawing2DCreatingLevelMeasure,
}

internal partial class Module1
{
    /// <summary>
    /// One control's engine: a block of low memory that holds the native control, the core that the
    /// core handle points at (with the sub-objects at the offsets the wrapper adds to it), and an
    /// arena for the structs the engine hands out. Any address inside the block finds the engine.
    /// </summary>
    internal sealed unsafe partial class EngineState
    {
        internal byte* Block;
        internal int Core;
        internal int ArenaNext;
        internal DelegateCallbackFunction Callback;
        internal DelegateCallbackFunction3 TreeCallback;
        /// <summary>Every callback the wrapper registered, kept referenced while the control lives.</summary>
        internal Delegate[] Callbacks;
        internal void* CallbackThis;

        internal JalreRexCtrl* Ctrl { get { return (JalreRexCtrl*)Block; } }

        /// <summary>Plain settings, named after the wrapper member that sets and reads them.</summary>
        private readonly Dictionary<string, object> settings = new Dictionary<string, object>();

        internal T Get<T>(string name, T fallback)
        {
            object value;
            return settings.TryGetValue(name, out value) ? (T)value : fallback;
        }

        internal void Set(string name, object value)
        {
            settings[name] = value;
        }

        /// <summary>Zeroed memory from this engine's arena, in the low 2 GB.</summary>
        internal byte* Alloc(int size)
        {
            int at = (ArenaNext + 7) & ~7;
            if (at + size > EngineBlockSize) throw new OutOfMemoryException("engine arena is full");
            ArenaNext = at + size;
            return Block + at;
        }

        internal char* AllocString(string text)
        {
            char* s = (char*)Alloc((text.Length + 1) * 2);
            for (int i = 0; i < text.Length; i++) s[i] = text[i];
            return s;
        }

        /// <summary>Hands the event to the wrapper, its values laid out as EngineEvent says.</summary>
        internal int* Notify(EngineEvent id, params object[] values)
        {
            DelegateCallbackFunction callback = Callback;
            if (callback == null) return null;
            int* data = (int*)Alloc(4 * Math.Max(1, values.Length));
            for (int i = 0; i < values.Length; i++)
            {
                object v = values[i];
                if (v is float) { float f = (float)v; data[i] = *(int*)&f; }
                else if (v is bool) data[i] = (bool)v ? 1 : 0;
                else if (v is string) data[i] = (int)AllocString((string)v);
                else if (v is int[])
                {
                    int[] items = (int[])v;
                    int* copy = (int*)Alloc(4 * items.Length);
                    for (int k = 0; k < items.Length; k++) copy[k] = items[k];
                    data[i] = (int)copy;
                }
                else data[i] = Convert.ToInt32(v);
            }
            callback((int)id, (byte*)data, CallbackThis);
            return data;
        }

        /// <summary>Hands a node-tree change (NodeTreeChanging) to the wrapper's tree route.</summary>
        internal void NotifyTree(int nodeId, int bodyId, bool addFile)
        {
            DelegateCallbackFunction3 callback = TreeCallback;
            if (callback != null) callback((int)EngineEvent.NodeTreeChanging, null, CallbackThis, nodeId, bodyId, addFile);
        }
    }

    /// <summary>Ctrl at the block start, the core at CoreOffset, the arena above ArenaOffset.</summary>
    internal const int EngineBlockSize = 0x10000000;
    internal const int CoreOffset = 0x10000;
    internal const int ArenaOffset = 0x8000000;
    /// <summary>Where the document and the model tree widget sit, counted from the core.</summary>
    internal const int DocumentOffset = 0x6000000;
    internal const int ModelTreeOffset = 0x6100000;

    private static readonly List<EngineState> engines = new List<EngineState>();

    [DllImport("libc", EntryPoint = "mmap")]
    private static extern unsafe void* EngineMap(void* address, UIntPtr length, int protection, int flags, int fd, IntPtr offset);

    [DllImport("libc", EntryPoint = "munmap")]
    private static extern unsafe int EngineUnmap(void* address, UIntPtr length);

    /// <summary>
    /// Maps a zeroed engine block below 2 GB, where the wrapper's int casts of its addresses hold.
    /// </summary>
    internal static unsafe EngineState CreateEngine()
    {
        lock (engines)
        {
            for (long hint = 0x10000000; hint + EngineBlockSize <= 0x80000000L; hint += EngineBlockSize)
            {
                // PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE; the hint is kept
                // only where that range is free.
                byte* block = (byte*)EngineMap((void*)hint, (UIntPtr)EngineBlockSize, 3, 0x4022, -1, IntPtr.Zero);
                if (block == (byte*)-1) continue;
                if (block != (byte*)hint) { EngineUnmap(block, (UIntPtr)EngineBlockSize); continue; }
                EngineState state = new EngineState { Block = block, Core = (int)(block + CoreOffset), ArenaNext = ArenaOffset };
                engines.Add(state);
                return state;
            }
        }
        throw new OutOfMemoryException("no free engine block below 2 GB");
    }

    internal static unsafe void DestroyEngine(EngineState state)
    {
        lock (engines)
        {
            if (!engines.Remove(state)) return;
            EngineUnmap(state.Block, (UIntPtr)EngineBlockSize);
            state.Block = null;
        }
    }

    /// <summary>
    /// Creates the native control for a host window, with its core, view, document and model tree.
    /// </summary>
    internal static unsafe JalreRexCtrl* JalreRexCtrl_Create(void* hWnd)
    {
        EngineState e = CreateEngine();
        JalreRexCtrl* ctrl = e.Ctrl;
        ctrl->csmCrThis = e.Core;
        ctrl->document = e.Core + DocumentOffset;
        ctrl->modeltree.ph_modeltree_wg = e.Core + ModelTreeOffset;
        ctrl->m_pView = (CRMViewerCtrl*)&ctrl->csmCrThis;
        ctrl->mCad3DInterface = (CCad3DInterface2*)e.Core;
        ctrl->mAuthID = (int)lxr((ShLicense*)e.Alloc(268));
        ctrl->m_bActivateModelTree = true;
        ctrl->m_bEnableSelection = true;
        ctrl->m_bEnableSelectionRButtonUp = true;
        e.Set("HostWindow", (IntPtr)hWnd);
        return ctrl;
    }

    /// <summary>Registers the wrapper's callbacks: engine events go to the first, node-tree changes to the sixth.</summary>
    internal static unsafe void JalreRexCtrl_SetCallbackFunc(JalreRexCtrl* ctrl, DelegateCallbackFunction callback, DelegateCallbackFunction ctrlCallback,
        DelegateCallbackFunction2 callback2, DelegateCallbackFunction2 ctrlCallback2, DelegateCallbackFunction3 callback3,
        DelegateCallbackFunction3 ctrlCallback3, DelegateCallbackFunction4 callback4, DelegateCallbackFunction4 ctrlCallback4)
    {
        EngineState e = Engine(ctrl);
        e.Callback = callback;
        e.TreeCallback = ctrlCallback3;
        e.Callbacks = new Delegate[] { callback, ctrlCallback, callback2, ctrlCallback2, callback3, ctrlCallback3, callback4, ctrlCallback4 };
        e.CallbackThis = ctrl;
    }

    /// <summary>Unregisters the callbacks, releases the licence object and frees the control.</summary>
    internal static unsafe void JalreRexCtrl_Destroy(JalreRexCtrl* ctrl)
    {
        EngineState e = Engine(ctrl);
        if (e == null) return;
        e.Callback = null;
        e.TreeCallback = null;
        e.Callbacks = null;
        lxp((ShLicense*)ctrl->mAuthID);
        DestroyEngine(e);
    }

    /// <summary>The engine whose block holds this address or handle (the core handle plus an offset, a
    /// sub-object of the control, a struct the engine handed out), or null.</summary>
    internal static unsafe EngineState Engine(long address)
    {
        int at = (int)address;
        lock (engines)
        {
            foreach (EngineState state in engines)
                if (at >= (int)state.Block && at - (int)state.Block < EngineBlockSize) return state;
        }
        return null;
    }

    internal static unsafe EngineState Engine(void* address)
    {
        return Engine((long)address);
    }

    /// <summary>A plain setting of the engine that holds this handle, or the fallback.</summary>
    internal static T EngineGet<T>(long handle, string name, T fallback)
    {
        EngineState e = Engine(handle);
        return e == null ? fallback : e.Get(name, fallback);
    }

    internal static void EngineSet(long handle, string name, object value)
    {
        EngineState e = Engine(handle);
        if (e != null) e.Set(name, value);
    }

    internal static unsafe T EngineGet<T>(void* handle, string name, T fallback)
    {
        return EngineGet((long)handle, name, fallback);
    }

    internal static unsafe void EngineSet(void* handle, string name, object value)
    {
        EngineSet((long)handle, name, value);
    }

    /// <summary>Reads a NUL-terminated UTF-16 string that the wrapper passes, or null.</summary>
    internal static unsafe string EngineString(char* text)
    {
        return text == null ? null : new string(text);
    }
}
