// Stand-in for the native engine's 3D object functions on the model's nodes (stubs/Engine.Model.cs):
// selection and render state, visibility (rigid and fitting objects), colour and transparency,
// disassembly (explode), reference axes, materials, transform (handle, move queue, restore), move
// body groups and grips, custom node groups, geometry properties and locked-hidden nodes.
using System;
using System.Collections.Generic;
using System.Drawing;

internal unsafe partial class Module1
{
    internal sealed unsafe partial class EngineState
    {
        /// <summary>Materials by id: texture width, height, bump width, height (0 without bump).</summary>
        internal readonly Dictionary<int, int[]> Object3DMaterials = new Dictionary<int, int[]>();
        internal int Object3DNextMaterial = 1, Object3DAxisSelected = -1, Object3DAxisActivated = -1;
        /// <summary>Reference axes by position (id = position): how each was input (0 3 points,
        /// 1 2 points and an edge, 2 a surface normal and an edge).</summary>
        internal readonly List<int> Object3DAxes = new List<int>();
        internal readonly List<ModelNode> Object3DMoveQueue = new List<ModelNode>();
        /// <summary>Transform handle pivot, or null when the handle is off.</summary>
        internal float[] Object3DHandlePivot;
        /// <summary>Move body: group by body index, grip nodes, and the last grip point while dragging.</summary>
        internal readonly Dictionary<int, int> Object3DMoveGroups = new Dictionary<int, int>();
        internal readonly HashSet<int> Object3DGrips = new HashSet<int>();
        internal int[] Object3DGripAt;
        /// <summary>Disassembly ids by node index.</summary>
        internal readonly Dictionary<int, int> Object3DDisassembly = new Dictionary<int, int>();
        internal readonly Dictionary<int, IntPtr> Object3DNodeGroups = new Dictionary<int, IntPtr>();

        /// <summary>The custom node group with this id, made on first use.</summary>
        internal OPENGL_NODE_GROUP* Object3DNodeGroup(int id)
        {
            IntPtr p;
            if (!Object3DNodeGroups.TryGetValue(id, out p)) Object3DNodeGroups[id] = p = (IntPtr)Alloc(sizeof(OPENGL_NODE_GROUP));
            return (OPENGL_NODE_GROUP*)p;
        }
    }

    private static void Object3DEach(long handle, Predicate<ModelNode> which, Action<ModelNode> action)
    {
        EngineState e = Engine(handle);
        if (e != null) foreach (ModelNode n in e.ModelNodes) if (which(n)) action(n);
    }

    private static unsafe void Object3DSubtree(CRMCad3DNode* node, bool recursive, Action<ModelNode> action)
    {
        EngineState e = Engine(node);
        ModelNode n = e == null ? null : e.ModelAt(node);
        if (n == null) return;
        if (recursive) foreach (ModelNode m in e.ModelSubtree(n.Index)) action(m);
        else action(n);
    }

    // ---- selection and render state ----
    internal static unsafe void CRMCad3DNode_ChangeSelectedState(CRMCad3DNode* node, bool selection, bool recursive, bool render)
    {
        Object3DSubtree(node, recursive, n => n.Selected = selection);
    }

    /// <summary>True when the object is drawn in a changed render state (as selected).</summary>
    internal static unsafe bool JalreRexCtrl_ChangeObjectRenderMode(JalreRexCtrl* ctrl, int index)
    {
        ModelNode n = Engine(ctrl) == null ? null : Engine(ctrl).ModelAt(index);
        return n != null && n.RenderState != 0;
    }

    internal static unsafe void JalreRexCtrl_ChangeObjectRenderState(JalreRexCtrl* ctrl, int index, bool a, bool selected, bool c, bool d)
    {
        ModelNode n = Engine(ctrl) == null ? null : Engine(ctrl).ModelAt(index);
        if (n != null) n.RenderState = (a ? 1 : 0) | (selected ? 2 : 0) | (c ? 4 : 0) | (d ? 8 : 0);
    }

    internal static unsafe void JalreRexCtrl_ChangeAllObjectSeletedState(JalreRexCtrl* ctrl, bool selection)
    {
        Object3DEach((long)ctrl, n => true, n => { n.Selected = selection; n.RenderState = selection ? 2 : 0; });
    }

    internal static unsafe void JalreRexCtrl_RenderObjectSeletedAll(JalreRexCtrl* ctrl, bool fittingOnly)
    {
        Object3DEach((long)ctrl, n => !fittingOnly || n.Fitting, n => { n.Selected = true; n.RenderState = 2; });
    }

    internal static unsafe void JalreRexCtrl_RenderFittingObjectSelectedAll(JalreRexCtrl* ctrl, bool add)
    {
        Object3DEach((long)ctrl, n => true, n => { bool on = n.Fitting || (add && n.Selected); n.Selected = on; n.RenderState = on ? 2 : 0; });
    }

    internal static void COpenGLViewer_ShowAllFittingObject(int core) { Object3DEach(core, n => n.Fitting, n => n.Visible = true); }

    /// <summary>Selects the visible bodies in the screen box (the view taken as x right, y or, for the
    /// front view, z up, one unit a pixel): wholly inside with include, else touching. Notifies
    /// ObjectSelected with their indices.</summary>
    private static void Object3DSelectByBox(int handle, int left, int top, int right, int bottom, bool include, int up)
    {
        EngineState e = Engine(handle);
        if (e == null) return;
        List<string> picked = new List<string>();
        foreach (ModelNode n in e.ModelNodes)
        {
            float[] b = n.WorldBox();
            bool inside = b[0] >= left && b[3] <= right && -b[up + 3] >= top && -b[up] <= bottom;
            bool touch = b[3] >= left && b[0] <= right && -b[up] >= top && -b[up + 3] <= bottom;
            n.Selected = n.IsBody && n.Visible && (include ? inside : touch);
            n.RenderState = n.Selected ? 2 : 0;
            if (n.Selected) picked.Add(n.Index.ToString());
        }
        e.Notify(EngineEvent.ObjectSelected, string.Join(",", picked.ToArray()));
    }

    internal static void COpenGLViewer_SelectObjectByScreenPos(int selection, int left, int top, int right, int bottom, bool include)
    {
        Object3DSelectByBox(selection, left, top, right, bottom, include, 1);
    }

    internal static void COpenGLViewer_SelectFrontObjectByScreenPos(int selection, int left, int top, int right, int bottom, bool include)
    {
        Object3DSelectByBox(selection, left, top, right, bottom, include, 2);
    }

    internal static void COpenGLViewer_EnableMoveBox(int core, bool enable) { EngineSet(core, "OBJECT3D_SELECTION_MoveBox", enable); }
    internal static void COpenGLViewer_EnableEdgeBox(int core, bool enable) { EngineSet(core, "OBJECT3D_SELECTION_EdgeBox", enable); }

    // ---- visibility ----
    internal static unsafe void JalreRexCtrl_SetObjectVisibleByIndexArray(JalreRexCtrl* ctrl, int* index, uint count, bool hide, bool a, bool b, bool c, bool d)
    {
        EngineState e = Engine(ctrl);
        if (e == null) return;
        for (uint i = 0; i < count; i++) foreach (ModelNode n in e.ModelSubtree(index[i])) n.Visible = !hide;
    }

    internal static void COpenGLViewer_SetEnableVisibleAll(int core) { Object3DEach(core, n => true, n => n.Visible = true); }
    internal static void COpenGLViewer_SetDisableVisibleAll(int core) { Object3DEach(core, n => true, n => n.Visible = false); }
    internal static void COpenGLViewer_RigidObjectShowAll(int core) { Object3DEach(core, n => n.IsBody && !n.Fitting, n => n.Visible = true); }
    internal static void COpenGLViewer_RigidObjectHideAll(int core) { Object3DEach(core, n => n.IsBody && !n.Fitting, n => n.Visible = false); }
    internal static void JalreRexCtrl_FittingObjectShowAll(int core, bool render) { Object3DEach(core, n => n.Fitting, n => n.Visible = true); }
    internal static void JalreRexCtrl_FittingObjectHideAll(int core, bool render) { Object3DEach(core, n => n.Fitting, n => n.Visible = false); }
    internal static unsafe void JalreRexCtrl_Refresh(JalreRexCtrl* ctrl) { ViewFrame(Engine(ctrl)); }

    // ---- colour and transparency ----
    internal static void COpenGLViewer_SetSelectedNodesColor(int core, uint color) { Object3DEach(core, n => n.Selected, n => { n.Color = color; n.CustomColor = true; }); }
    internal static void COpenGLViewer_RestoreSelectedNodesColor(int core) { Object3DEach(core, n => n.Selected, n => n.CustomColor = false); }
    internal static void COpenGLViewer_RestoreNodesColorAll(int core) { Object3DEach(core, n => true, n => n.CustomColor = false); }
    internal static void COpenGLViewer_SetSelectedNodesAlpha(int core, float alpha) { Object3DEach(core, n => n.Selected, n => { n.Alpha = alpha; n.CustomAlpha = true; }); }
    internal static void COpenGLViewer_RestoreSelectedNodeTransparency(int core) { Object3DEach(core, n => n.Selected, n => { n.Alpha = 1f; n.CustomAlpha = false; }); }
    internal static void COpenGLViewer_RestoreNodesTransparencyAll(int core) { Object3DEach(core, n => true, n => { n.Alpha = 1f; n.CustomAlpha = false; }); }
    internal static void COpenGLViewer_RestoreSelectedNodesResource(int core) { Object3DEach(core, n => n.Selected, n => { n.CustomColor = n.CustomAlpha = false; n.Alpha = 1f; }); }

    internal static unsafe void CRMCad3DNode_SetAlphaTransparency(CRMCad3DNode* node, bool use, float alpha, bool recursive)
    {
        Object3DSubtree(node, recursive, n => { n.CustomAlpha = use; n.Alpha = use ? alpha : 1f; });
    }

    // ---- disassembly (explode) ----
    private static float[] Object3DCentre(float[] box) { return new[] { (box[0] + box[3]) / 2, (box[1] + box[4]) / 2, (box[2] + box[5]) / 2 }; }

    /// <summary>Spreads the bodies (target 0: the visible ones, else the selected ones) along axis
    /// 0-2 in the order of their centres: the k-th moves k * distance, and k * sideGap across.</summary>
    internal static void COpenGLViewer_DisassemblyObjects(int core, bool animation, int axis, int target, float distance, float sideGap)
    {
        EngineState e = Engine(core);
        if (e == null || axis < 0 || axis > 2) return;
        List<ModelNode> bodies = e.ModelBodies(target != 0).FindAll(n => n.Visible);
        bodies.Sort((a, b) => (a.Box[axis] + a.Box[axis + 3]).CompareTo(b.Box[axis] + b.Box[axis + 3]));
        for (int k = 0; k < bodies.Count; k++)
        {
            bodies[k].Explode = new float[3];
            bodies[k].Explode[axis] = k * distance;
            bodies[k].Explode[(axis + 1) % 3] = k * sideGap;
        }
    }

    /// <summary>Moves each visible body away from the model centre by rate times its distance; with
    /// groups, the bodies of a disassembly id move together by their group's centre.</summary>
    internal static void COpenGLViewer_ExplodeRadiusRadtioAnimation(int core, bool animation, float rate, bool useGroup)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        List<ModelNode> bodies = e.ModelBodies(false).FindAll(n => n.Visible);
        float[] box = null;
        foreach (ModelNode n in bodies) box = ModelUnion(box, n.Box);
        if (box == null) return;
        float[] centre = Object3DCentre(box);
        foreach (ModelNode n in bodies)
        {
            int id;
            float[] from = Object3DCentre(n.Box);
            if (useGroup && e.Object3DDisassembly.TryGetValue(n.Index, out id))
            {
                float[] g = null;
                foreach (ModelNode m in bodies)
                {
                    int other;
                    if (e.Object3DDisassembly.TryGetValue(m.Index, out other) && other == id) g = ModelUnion(g, m.Box);
                }
                from = Object3DCentre(g);
            }
            for (int i = 0; i < 3; i++) n.Explode[i] = (from[i] - centre[i]) * rate;
        }
    }

    internal static void COpenGLViewer_ExplodeSetFlow(int core, bool on) { EngineSet(core, "OBJECT3D_DisassemblyFlow", on); }
    internal static void COpenGLViewer_ExplodeSetUpward(int core, bool on) { EngineSet(core, "OBJECT3D_DisassemblyUpward", on); }

    internal static void COpenGLViewer_DisassemblyObjSet(int core, int index, int id, bool recursive)
    {
        EngineState e = Engine(core);
        if (e == null || e.ModelAt(index) == null) return;
        foreach (ModelNode n in recursive ? e.ModelSubtree(index) : new[] { e.ModelAt(index) }) e.Object3DDisassembly[n.Index] = id;
    }

    internal static void COpenGLViewer_ReleaseDisassemblyObjects(int core)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        e.Object3DDisassembly.Clear();
        foreach (ModelNode n in e.ModelNodes) n.Explode = new float[3];
    }

    // ---- reference axes (id = position) ----
    private static void Object3DAddAxis(int core, int kind)
    {
        EngineState e = Engine(core);
        if (e != null) e.Object3DAxes.Add(kind);
    }

    internal static void COpenGLViewer_ReferenceAxisInput3Pts(int core) { Object3DAddAxis(core, 0); }
    internal static void COpenGLViewer_ReferenceAxisInput2Pts1Edge(int core) { Object3DAddAxis(core, 1); }
    internal static void COpenGLViewer_ReferenceAxisInput1Surf1Edge(int core) { Object3DAddAxis(core, 2); }

    internal static void COpenGLViewer_ReferenceAxisSelect(int core, int id)
    {
        EngineState e = Engine(core);
        if (e != null) e.Object3DAxisSelected = id >= 0 && id < e.Object3DAxes.Count ? id : -1;
    }

    internal static void COpenGLViewer_ReferenceAxisActivate(int core, int id, bool render)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        e.Object3DAxisActivated = id >= 0 && id < e.Object3DAxes.Count ? id : -1;
        if (render) ViewFrame(e);
    }

    internal static int COpenGLViewer_ReferenceAxisGetSelectedIndex(int core) { EngineState e = Engine(core); return e == null ? -1 : e.Object3DAxisSelected; }
    internal static int COpenGLViewer_ReferenceAxisGetActivatedIndex(int core) { EngineState e = Engine(core); return e == null ? -1 : e.Object3DAxisActivated; }

    internal static void COpenGLViewer_ReferenceAxisReset(int core)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        e.Object3DAxes.Clear();
        e.Object3DAxisSelected = e.Object3DAxisActivated = -1;
    }

    // ---- materials ----
    internal static unsafe int OBJECT3D_MATERIAL_Add(JalreRexCtrl* ctrl, Bitmap bitmap, Bitmap bump = null)
    {
        EngineState e = Engine(ctrl);
        if (e == null || bitmap == null) return -1;
        e.Object3DMaterials[e.Object3DNextMaterial] = new[] { bitmap.Width, bitmap.Height, bump == null ? 0 : bump.Width, bump == null ? 0 : bump.Height };
        return e.Object3DNextMaterial++;
    }

    internal static int OBJECT3D_MATERIAL_Copy(int core, int id)
    {
        EngineState e = Engine(core);
        int[] m;
        if (e == null || !e.Object3DMaterials.TryGetValue(id, out m)) return -1;
        e.Object3DMaterials[e.Object3DNextMaterial] = (int[])m.Clone();
        return e.Object3DNextMaterial++;
    }

    internal static void OBJECT3D_MATERIAL_Delete(int core, int id)
    {
        EngineState e = Engine(core);
        if (e == null || !e.Object3DMaterials.Remove(id)) return;
        foreach (ModelShape s in e.ModelShapes.Values) if (s.Material == id) s.Material = -1;
    }

    /// <summary>Readies the material for drawing: false when there is no such material.</summary>
    internal static unsafe bool Object3D_Material_Prepare(JalreRexCtrl* ctrl, int material)
    {
        EngineState e = Engine(ctrl);
        return e != null && e.Object3DMaterials.ContainsKey(material);
    }

    internal static unsafe float Object3D_Material_GetDefaultRoughness(JalreRexCtrl* ctrl) { return EngineGet(ctrl, "OBJECT3D_MATERIAL_DefaultRoughness", 0.5f); }
    internal static unsafe void Object3D_Material_SetDefaultRoughness(JalreRexCtrl* ctrl, float value) { EngineSet(ctrl, "OBJECT3D_MATERIAL_DefaultRoughness", value); }
    internal static unsafe float Object3D_Material_GetDefaultMetallic(JalreRexCtrl* ctrl) { return EngineGet(ctrl, "OBJECT3D_MATERIAL_DefaultMetallic", 0f); }
    internal static unsafe void Object3D_Material_SetDefaultMetallic(JalreRexCtrl* ctrl, float value) { EngineSet(ctrl, "OBJECT3D_MATERIAL_DefaultMetallic", value); }

    // ---- transform: handle, move queue, restore ----
    internal static unsafe float Object3D_Transform_GetTranslateOffset(JalreRexCtrl* ctrl) { return EngineGet(ctrl, "OBJECT3D_TRANSFORM_TranslateOffset", 10f); }
    internal static unsafe void Object3D_Transform_SetTranslateOffset(JalreRexCtrl* ctrl, float value) { EngineSet(ctrl, "OBJECT3D_TRANSFORM_TranslateOffset", value); }
    internal static unsafe float Object3D_Transform_GetRotationOffset(JalreRexCtrl* ctrl) { return EngineGet(ctrl, "OBJECT3D_TRANSFORM_RotationOffset", 90f); }
    internal static unsafe void Object3D_Transform_SetRotationOffset(JalreRexCtrl* ctrl, float value) { EngineSet(ctrl, "OBJECT3D_TRANSFORM_RotationOffset", value); }

    /// <summary>Resets the handle (off, no pivot).</summary>
    internal static unsafe void Object3D_Transform_ResetHandle(OPENGL_HANDLE3D* handle)
    {
        EngineState e = Engine(handle);
        if (e != null) e.Object3DHandlePivot = null;
    }

    /// <summary>Turns the handle on at the centre of the selected bodies, or off.</summary>
    internal static unsafe void Object3D_Transform_EnableHandle(OBJECT3D_TRANSFORM* transform, bool enable)
    {
        EngineState e = Engine(transform);
        if (e == null) return;
        float[] box = null;
        foreach (ModelNode n in e.ModelBodies(true)) box = ModelUnion(box, n.WorldBox());
        e.Object3DHandlePivot = enable ? (box == null ? new float[3] : Object3DCentre(box)) : null;
    }

    /// <summary>The next osnap pick sets the handle pivot.</summary>
    internal static unsafe void Object3D_Transform_SetHandlePivotByOsnap(OBJECT3D_TRANSFORM* transform) { EngineSet(transform, "OBJECT3D_TRANSFORM_PivotByOsnap", true); }

    /// <summary>Ends a running transform: the move queue is dropped.</summary>
    internal static unsafe void Object3D_Transform_End(OBJECT3D_TRANSFORM* transform)
    {
        EngineState e = Engine(transform);
        if (e != null) e.Object3DMoveQueue.Clear();
    }

    internal static unsafe void Object3D_Transform_RestoreObjects(OBJECT3D_TRANSFORM* transform, int* index, int count)
    {
        EngineState e = Engine(transform);
        if (e == null) return;
        for (int i = 0; i < count; i++) foreach (ModelNode n in e.ModelSubtree(index[i])) n.Move = new float[3];
    }

    internal static unsafe void Object3D_Transform_RestoreAll(OBJECT3D_TRANSFORM* transform) { Object3DEach((long)transform, n => true, n => n.Move = new float[3]); }
    internal static unsafe void Object3D_Transform_RestoreSelected(OBJECT3D_TRANSFORM* transform) { Object3DEach((long)transform, n => n.Selected, n => n.Move = new float[3]); }

    internal static unsafe void Object3D_Transform_ClearQueue(OPENGL_QUEUE* queue)
    {
        EngineState e = Engine(queue);
        if (e != null) e.Object3DMoveQueue.Clear();
    }

    internal static unsafe void Object3D_Transform_QueueNode(CRMCad3DNode* node, bool a, bool b, bool c)
    {
        EngineState e = Engine(node);
        ModelNode n = e == null ? null : e.ModelAt(node);
        if (n != null && !e.Object3DMoveQueue.Contains(n)) e.Object3DMoveQueue.Add(n);
    }

    /// <summary>Moves the queued nodes (and their subtrees) by the translate offset: type 0-2 along
    /// +x, +y, +z, 3-5 along -x, -y, -z.</summary>
    internal static unsafe void Object3D_Transform_MoveWithDistance(OBJECT3D_TRANSFORM* transform, int type)
    {
        EngineState e = Engine(transform);
        if (e == null || type < 0 || type > 5) return;
        float step = e.Get("OBJECT3D_TRANSFORM_TranslateOffset", 10f) * (type < 3 ? 1 : -1);
        HashSet<ModelNode> moved = new HashSet<ModelNode>();
        foreach (ModelNode q in e.Object3DMoveQueue)
            foreach (ModelNode n in e.ModelSubtree(q.Index))
                if (moved.Add(n)) n.Move[type % 3] += step;
    }

    // ---- move body: groups and grips ----
    internal static unsafe void Object3D_MoveBody_Clear(OBJECT3D_MOVE_BODY* mb)
    {
        EngineState e = Engine(mb);
        if (e != null) e.Object3DMoveGroups.Clear();
    }

    internal static unsafe void Object3D_MoveBody_Add(OBJECT3D_MOVE_BODY* mb, int index, int groupId)
    {
        EngineState e = Engine(mb);
        if (e != null && e.ModelAt(index) != null) e.Object3DMoveGroups[index] = groupId;
    }

    internal static unsafe int Object3D_MoveBody_GetGroupId(OBJECT3D_MOVE_BODY* mb, int index)
    {
        EngineState e = Engine(mb);
        int group;
        return e != null && e.Object3DMoveGroups.TryGetValue(index, out group) ? group : -1;
    }

    internal static unsafe void Object3D_MoveBody_Enable(OBJECT3D_MOVE_BODY* mb, bool enable, bool kind)
    {
        EngineSet(mb, "OBJECT3D_MOVE_BODY_Enable", enable);
        EngineSet(mb, "OBJECT3D_MOVE_BODY_Kind", kind);
    }

    internal static unsafe void Object3D_MoveBody_EnableCustomPlane(OBJECT3D_MOVE_BODY* mb, bool enable) { EngineSet(mb, "OBJECT3D_MOVE_BODY_CustomPlane", enable); }

    internal static unsafe void Object3D_MoveBody_AddGrip(OBJECT3D_MOVE_BODY* mb, int index, bool enable)
    {
        EngineState e = Engine(mb);
        if (e == null || e.ModelAt(index) == null) return;
        if (enable) e.Object3DGrips.Add(index); else e.Object3DGrips.Remove(index);
    }

    internal static unsafe void Object3D_MoveBody_BeginGrip(OBJECT3D_MOVE_BODY* mb, int x, int y, bool centerBase)
    {
        EngineState e = Engine(mb);
        if (e != null) e.Object3DGripAt = new[] { x, y };
    }

    /// <summary>Drags the grip nodes by the pointer's move (a pixel a unit, screen y down).</summary>
    internal static unsafe void Object3D_MoveBody_UpdateGrip(OBJECT3D_MOVE_BODY* mb, int x, int y)
    {
        EngineState e = Engine(mb);
        if (e == null || e.Object3DGripAt == null) return;
        int dx = x - e.Object3DGripAt[0], dy = y - e.Object3DGripAt[1];
        e.Object3DGripAt = new[] { x, y };
        foreach (int grip in e.Object3DGrips)
            foreach (ModelNode n in e.ModelSubtree(grip)) { n.Move[0] += dx; n.Move[1] -= dy; }
    }

    internal static unsafe void Object3D_MoveBody_ClearGrip(OBJECT3D_MOVE_BODY* mb)
    {
        EngineState e = Engine(mb);
        if (e == null) return;
        e.Object3DGrips.Clear();
        e.Object3DGripAt = null;
    }

    // ---- geometry, custom groups, locked-hidden ----
    /// <summary>Each body's solid volume and area, from its bound box.</summary>
    internal static unsafe void Object3D_GeometryProperty_UpdateSolidVolumeAndArea(OBJECT3D_GEOMETRY_PROPERTY* geometry)
    {
        Object3DEach((long)geometry, n => n.IsBody, n =>
        {
            float x = n.Box[3] - n.Box[0], y = n.Box[4] - n.Box[1], z = n.Box[5] - n.Box[2];
            n.Volume = x * y * z;
            n.Area = 2 * (x * y + y * z + z * x);
        });
    }

    internal static unsafe OPENGL_NODE_GROUP* Object3D_CustomGroup_FindNodeGroup(int* list, int groupId)
    {
        EngineState e = Engine(list);
        IntPtr p;
        return e != null && e.Object3DNodeGroups.TryGetValue(groupId, out p) ? (OPENGL_NODE_GROUP*)p : null;
    }

    /// <summary>True when the node is locked by the authority of its file (it cannot be unlocked).</summary>
    internal static unsafe bool CRMCad3DNode_IsLockedHidden(CRMCad3DNode* node)
    {
        EngineState e = Engine(node);
        ModelNode n = e == null ? null : e.ModelAt(node);
        return n != null && n.LockedHidden;
    }
}
