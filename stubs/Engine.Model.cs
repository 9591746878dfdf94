// Stand-in for the native engine's model functions: the model tree (nodes and bodies, one store per
// control that every family reads), mesh count, bound box, authority files, metadata blocks, the
// tree view (expand, collapse, lock, focus, hit test), mesh edits, geometry utilities, the frame grid
// system and shape drawings. There is no file loader: ModelLoadFile/ModelAddNode store what they are
// given as nodes and bodies; a body's geometry is its bound box.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Keeps the model as one flat list in tree order, with a node's subtree as the run of deeper
    /// nodes after it. ModelReindex writes each node's index, depth and parent index back into its
    /// native struct after each add or remove. Tree rows come from the nodes whose ancestors are
    /// all expanded. Merges, cuts, vertex moves and distance queries work on world boxes (Box plus
    /// Move plus Explode). While tree updates are disabled, change notices are held as pending, and
    /// EnableNodeTreeUpdate sends a single notice for them when updates are turned back on.
    /// </summary>
    internal enum enuPrimitiveType { PrimitiveNone, PrimitiveShape }

    /// <summary>A model tree node. Bodies (BodyId >= 0) are PrimitiveShape nodes with a mesh.</summary>
    internal sealed unsafe class ModelNode
    {
        internal CRMCad3DNode* Native;
        internal BstNode* Bst;
        internal ModelNode Parent;
        internal int Id, BodyId = -1, RenderState, Revision;
        internal string Name;
        internal bool Fitting, Selected, Visible = true, Locked, Expanded, LockedHidden, CustomColor, CustomAlpha;
        internal uint Color;
        internal float Alpha = 1f, Volume, Area;
        /// <summary>Bound box (min x, y, z, max x, y, z), transform move and explode offsets.</summary>
        internal float[] Box = new float[6], Move = new float[3], Explode = new float[3];
        internal int Index { get { return Native->m_nIndex; } }
        internal bool IsBody { get { return BodyId >= 0; } }

        internal float[] WorldBox()
        {
            float[] b = new float[6];
            for (int i = 0; i < 6; i++) b[i] = Box[i] + Move[i % 3] + Explode[i % 3];
            return b;
        }
    }

    internal sealed unsafe class ModelShape
    {
        internal int Group, Material = -1;
        internal bool Visible = true, VertexColor;
    }

    internal sealed unsafe partial class EngineState
    {
        /// <summary>The model tree in tree order: a node's index is its position.</summary>
        internal readonly List<ModelNode> ModelNodes = new List<ModelNode>();
        internal int ModelNextId = 1, ModelNextBodyId = 1, ModelNextShapeId = 1, ModelAuthorityFiles;
        internal int ModelTreeFocus = -1, ModelTreeTop, ModelTreeFrames;
        internal bool ModelTreeUpdate = true, ModelTreePending, ModelTreePaused;
        /// <summary>Model bound box from the last rebuild, or null.</summary>
        internal float[] ModelBox;
        /// <summary>Metadata blocks: native block, type, id, data (in the arena) and size.</summary>
        internal readonly List<int[]> ModelBlocks = new List<int[]>();
        internal readonly HashSet<int> ModelMeshCache = new HashSet<int>();
        /// <summary>Geometry utility results: kind (0-5 ray direction, 6 intersection), from, to, values.</summary>
        internal readonly List<float[]> ModelGeoResults = new List<float[]>();
        internal readonly Dictionary<int, int> ModelOsnap = new Dictionary<int, int>();
        /// <summary>A picked mesh vertex to move: body id, from x, y, z, to x, y, z (set by picking).</summary>
        internal float[] ModelMeshEditVertex;
        /// <summary>User-defined attributes by node id.</summary>
        internal readonly Dictionary<int, Dictionary<string, string>> ModelUda = new Dictionary<int, Dictionary<string, string>>();
        /// <summary>Frame grid system: lines as (axis, id, offset), or null when there is none.</summary>
        internal List<float[]> ModelGrid;
        internal BstGridSystem* ModelGridNative;
        internal bool? ModelGridVizXmlVisible;
        internal readonly Dictionary<int, ModelShape> ModelShapes = new Dictionary<int, ModelShape>();

        internal ModelNode ModelAt(int index)
        {
            return index >= 0 && index < ModelNodes.Count ? ModelNodes[index] : null;
        }

        internal ModelNode ModelAt(CRMCad3DNode* node)
        {
            ModelNode n = node == null ? null : ModelAt(node->m_nIndex);
            return n != null && n.Native == node ? n : null;
        }

        /// <summary>Index past the node's subtree.</summary>
        internal int ModelSubtreeEnd(int index)
        {
            int end = index + 1;
            while (end < ModelNodes.Count && ModelNodes[end].Native->depth > ModelNodes[index].Native->depth) end++;
            return end;
        }

        internal IEnumerable<ModelNode> ModelSubtree(int index)
        {
            if (ModelAt(index) == null) yield break;
            for (int i = index, end = ModelSubtreeEnd(index); i < end; i++) yield return ModelNodes[i];
        }

        internal void ModelReindex()
        {
            for (int i = 0; i < ModelNodes.Count; i++)
            {
                ModelNode n = ModelNodes[i];
                n.Native->m_nIndex = i;
                n.Native->depth = n.Parent == null ? 0 : n.Parent.Native->depth + 1;
                n.Native->m_nParentID = n.Parent == null ? -1 : n.Parent.Index;
            }
        }

        /// <summary>Adds a node last under the node at parentIndex (-1: a root, that is a file).</summary>
        internal ModelNode ModelAddNode(int parentIndex, string name, bool body, float[] box)
        {
            ModelNode parent = ModelAt(parentIndex);
            if (parentIndex >= 0 && parent == null) return null;
            ModelNode n = new ModelNode { Parent = parent, Id = ModelNextId++, Name = name, LockedHidden = parent != null && parent.LockedHidden };
            if (body) n.BodyId = ModelNextBodyId++;
            if (box != null) Array.Copy(box, n.Box, 6);
            n.Native = (CRMCad3DNode*)Alloc(sizeof(CRMCad3DNode));
            n.Bst = (BstNode*)Alloc(sizeof(BstNode));
            ((BstShapeWithAttr*)n.Bst)->m_leaf = (int)n.Native;
            ((int*)n.Bst)[1] = n.Id; // the entity id, where GetEntityId reads it
            n.Native->m_pNode = (int)n.Bst;
            n.Native->m_nPrimitiveType = (int)(body ? enuPrimitiveType.PrimitiveShape : enuPrimitiveType.PrimitiveNone);
            n.Native->m_pNativeModel = Core + 24;
            n.Native->m_pInterface = n.Native;
            ModelNodes.Insert(parent == null ? ModelNodes.Count : ModelSubtreeEnd(parentIndex), n);
            ModelReindex();
            ModelTreeChanged(n.Id, n.BodyId, parent == null);
            return n;
        }

        /// <summary>Loads a model file as a root node; a missing file is an error. Nodes of a file
        /// with authority are locked-hidden. Notifies LoadNodeFinished (loaded, errors).</summary>
        internal ModelNode ModelLoadFile(string path, bool authority)
        {
            bool ok = path != null && File.Exists(path);
            ModelNode n = null;
            if (ok)
            {
                if (authority) ModelAuthorityFiles++;
                n = ModelAddNode(-1, Path.GetFileName(path), false, null);
                n.LockedHidden = authority;
            }
            Notify(EngineEvent.LoadNodeFinished, ok ? 1 : 0, ok ? 0 : 1);
            return n;
        }

        internal void ModelRemove(ModelNode n)
        {
            ModelNodes.RemoveRange(n.Index, ModelSubtreeEnd(n.Index) - n.Index);
            ModelReindex();
        }

        internal void ModelTreeChanged(int nodeId, int bodyId, bool addFile)
        {
            if (ModelTreeUpdate) NotifyTree(nodeId, bodyId, addFile);
            else ModelTreePending = true;
        }

        internal List<ModelNode> ModelBodies(bool selectedOnly)
        {
            return ModelNodes.FindAll(n => n.IsBody && (!selectedOnly || n.Selected));
        }

        internal void ModelAddMetaData(int type, int id, byte[] data)
        {
            byte* block = Alloc(sizeof(BstBinaryBlock));
            byte* bytes = Alloc(Math.Max(1, data.Length));
            Marshal.Copy(data, 0, (IntPtr)bytes, data.Length);
            ModelBlocks.Add(new[] { (int)block, type, id, (int)bytes, data.Length });
        }

        internal int ModelAddShape(int group)
        {
            ModelShapes[ModelNextShapeId] = new ModelShape { Group = group };
            return ModelNextShapeId++;
        }
    }

    internal static float[] ModelUnion(float[] a, float[] b)
    {
        if (a == null) return (float[])b.Clone();
        float[] u = new float[6];
        for (int i = 0; i < 3; i++) { u[i] = Math.Min(a[i], b[i]); u[i + 3] = Math.Max(a[i + 3], b[i + 3]); }
        return u;
    }

    internal static float ModelBoxDistance(float[] a, float[] b)
    {
        double sum = 0;
        for (int i = 0; i < 3; i++)
        {
            double gap = Math.Max(0, Math.Max(a[i] - b[i + 3], b[i] - a[i + 3]));
            sum += gap * gap;
        }
        return (float)Math.Sqrt(sum);
    }

    // ---- nodes and bodies by index and id ----
    internal static unsafe CRMCad3DNode* JalreRexCtrl_GetNodeByIndex(JalreRexCtrl* ctrl, int index)
    {
        EngineState e = Engine(ctrl);
        ModelNode n = e == null ? null : e.ModelAt(index);
        return n == null ? null : n.Native;
    }

    internal static unsafe CRMCad3DNode* JalreRexCtrl_GetNodePtr(JalreRexCtrl* ctrl, int index) { return JalreRexCtrl_GetNodeByIndex(ctrl, index); }

    /// <summary>Index past the node's subtree (the index itself for an unknown node).</summary>
    internal static unsafe int JalreRexCtrl_GetSubtreeEndIndex(JalreRexCtrl* ctrl, int index)
    {
        EngineState e = Engine(ctrl);
        return e == null || e.ModelAt(index) == null ? index : e.ModelSubtreeEnd(index);
    }

    internal static unsafe int JalreRexCtrl_GetNextSiblingIndex(JalreRexCtrl* ctrl, int index)
    {
        EngineState e = Engine(ctrl);
        ModelNode n = e == null ? null : e.ModelAt(index);
        ModelNode next = n == null ? null : e.ModelAt(e.ModelSubtreeEnd(index));
        return next != null && next.Parent == n.Parent ? next.Index : -1;
    }

    internal static unsafe BstNode* CRMObject3DCtrl_GetNodeById(int model, int id)
    {
        EngineState e = Engine(model);
        ModelNode n = e == null ? null : e.ModelNodes.Find(x => x.Id == id);
        return n == null ? null : n.Bst;
    }

    internal static unsafe BstBody* CRMObject3DCtrl_GetBodyById(int model, int id)
    {
        EngineState e = Engine(model);
        ModelNode n = e == null || id < 0 ? null : e.ModelNodes.Find(x => x.BodyId == id);
        return n == null ? null : (BstBody*)n.Bst;
    }

    internal static unsafe CRMCad3DNode* BstShapeWithAttr_leaf(BstShapeWithAttr* shape)
    {
        return shape == null ? null : (CRMCad3DNode*)shape->m_leaf;
    }

    // ---- MODEL: mesh count, bound box, authority files, user-defined attributes ----
    internal static unsafe int Model_GetMeshCount(JalreRexCtrl* ctrl)
    {
        EngineState e = Engine(ctrl);
        return e == null ? 0 : e.ModelBodies(false).Count;
    }

    /// <summary>The model box over the visible bodies (Ex: over every body).</summary>
    internal static unsafe void Model_RebuildBoundBox(JalreRexCtrl* ctrl) { ModelRebuildBox(Engine(ctrl), false); }
    internal static unsafe void Model_RebuildBoundBoxEx(JalreRexCtrl* ctrl) { ModelRebuildBox(Engine(ctrl), true); }

    private static void ModelRebuildBox(EngineState e, bool all)
    {
        if (e == null) return;
        float[] box = null;
        foreach (ModelNode n in e.ModelBodies(false))
            if (all || n.Visible) box = ModelUnion(box, n.WorldBox());
        e.ModelBox = box;
    }

    internal static unsafe int Model_GetAuthorityFileCount(JalreRexCtrl* ctrl)
    {
        EngineState e = Engine(ctrl);
        return e == null ? 0 : e.ModelAuthorityFiles;
    }

    internal static void CModel_ClearUDA(int model)
    {
        EngineState e = Engine(model);
        if (e != null) e.ModelUda.Clear();
    }

    // ---- MODEL_METADATA ----
    internal static unsafe int ModelMetaData_GetBlockCount(JalreRexCtrl* ctrl)
    {
        EngineState e = Engine(ctrl);
        return e == null ? 0 : e.ModelBlocks.Count;
    }

    internal static unsafe BstBinaryBlock* ModelMetaData_GetBlock(JalreRexCtrl* ctrl, int index)
    {
        EngineState e = Engine(ctrl);
        return e == null || index < 0 || index >= e.ModelBlocks.Count ? null : (BstBinaryBlock*)e.ModelBlocks[index][0];
    }

    private static unsafe int ModelBlockSlot(BstBinaryBlock* block, int slot)
    {
        EngineState e = Engine(block);
        int[] b = e == null ? null : e.ModelBlocks.Find(x => x[0] == (int)block);
        return b == null ? (slot == 2 ? -1 : 0) : b[slot];
    }

    internal static unsafe int ModelMetaData_Block_GetBlockType(BstBinaryBlock* block) { return ModelBlockSlot(block, 1); }
    internal static unsafe int ModelMetaData_Block_GetBlockId(BstBinaryBlock* block) { return ModelBlockSlot(block, 2); }
    internal static unsafe byte* ModelMetaData_Block_GetData(BstBinaryBlock* block) { return (byte*)ModelBlockSlot(block, 3); }
    internal static unsafe uint ModelMetaData_Block_GetDataSize(BstBinaryBlock* block) { return (uint)ModelBlockSlot(block, 4); }

    // ---- MODELTREE: the tree view (pause, expand, collapse, lock, focus, scroll, hit test) ----
    /// <summary>Rows of the tree view, a row's height in pixels and rows per page.</summary>
    internal const int ModelTreeRowHeight = 18, ModelTreePage = 20;

    private static List<int> ModelTreeRows(EngineState e)
    {
        List<int> rows = new List<int>();
        foreach (ModelNode n in e.ModelNodes)
        {
            ModelNode p = n.Parent;
            while (p != null && p.Expanded) p = p.Parent;
            if (p == null) rows.Add(n.Index);
        }
        return rows;
    }

    private static void ModelTreeScrollTo(EngineState e, int index, int treeHandle)
    {
        List<int> rows = ModelTreeRows(e);
        int row = rows.IndexOf(index), top = e.ModelTreeTop;
        if (row < 0) return;
        if (row < top) top = row;
        else if (row >= top + ModelTreePage) top = row - ModelTreePage + 1;
        if (top == e.ModelTreeTop) return;
        e.ModelTreeTop = top;
        e.Notify(EngineEvent.ModelTreeScrollUpdate, treeHandle, 0, Math.Max(0, rows.Count - 1), ModelTreePage, top);
    }

    /// <summary>Pauses (false) or resumes (true) the tree view; resuming repaints it.</summary>
    internal static unsafe void ModelTree_EnableRender(JalreRexCtrl* ctrl, bool enable)
    {
        EngineState e = Engine(ctrl);
        if (e == null) return;
        e.ModelTreePaused = !enable;
        if (enable) e.ModelTreeFrames++;
    }

    internal static unsafe void ModelTree_Render(JalreRexCtrl* ctrl)
    {
        EngineState e = Engine(ctrl);
        if (e == null) return;
        if (!e.ModelTreePaused) e.ModelTreeFrames++;
        ctrl->modeltree.ph_modeltree_wg_dirty = 0;
    }

    /// <summary>Expands the node (and, with parents, its ancestors).</summary>
    internal static void ModelTree_ExpandItem(int tree, int index, bool parents, bool recursive)
    {
        EngineState e = Engine(tree);
        ModelNode n = e == null ? null : e.ModelAt(index);
        if (n == null) return;
        foreach (ModelNode m in recursive ? e.ModelSubtree(index) : new[] { n }) m.Expanded = true;
        for (ModelNode p = n.Parent; parents && p != null; p = p.Parent) p.Expanded = true;
    }

    internal static void ModelTree_CollapseItem(int tree, int index, bool self, bool recursive)
    {
        EngineState e = Engine(tree);
        ModelNode n = e == null ? null : e.ModelAt(index);
        if (n == null) return;
        foreach (ModelNode m in recursive ? e.ModelSubtree(index) : new[] { n }) m.Expanded = false;
    }

    /// <summary>Locks or unlocks the node and its subtree.</summary>
    internal static void ModelTree_LockUnlockItem(int tree, bool bLock, int index, bool notify)
    {
        EngineState e = Engine(tree);
        if (e == null) return;
        foreach (ModelNode m in e.ModelSubtree(index)) m.Locked = bLock;
    }

    /// <summary>Expands the node's ancestors so that its row is shown.</summary>
    internal static void ModelTree_ExpandToItem(int tree, int index)
    {
        EngineState e = Engine(tree);
        for (ModelNode p = e == null || e.ModelAt(index) == null ? null : e.ModelAt(index).Parent; p != null; p = p.Parent) p.Expanded = true;
    }

    /// <summary>True when the node has a row in the tree (every ancestor expanded).</summary>
    internal static bool ModelTree_HasItemRow(int tree, int index)
    {
        EngineState e = Engine(tree);
        return e != null && ModelTreeRows(e).Contains(index);
    }

    internal static void ModelTree_FocusItem(int tree, int index, bool scroll)
    {
        EngineState e = Engine(tree);
        if (e == null || e.ModelAt(index) == null) return;
        e.ModelTreeFocus = index;
        if (scroll) ModelTreeScrollTo(e, index, tree - 7200);
    }

    /// <summary>Moves the focus by move rows.</summary>
    internal static void ModelTree_MoveFocus(int tree, int move)
    {
        EngineState e = Engine(tree);
        if (e == null) return;
        List<int> rows = ModelTreeRows(e);
        if (rows.Count == 0) return;
        int row = Math.Max(0, Math.Min(rows.Count - 1, rows.IndexOf(e.ModelTreeFocus) + move));
        e.ModelTreeFocus = rows[row];
        ModelTreeScrollTo(e, rows[row], tree - 520);
    }

    /// <summary>The control follows the tree focus: the focused node becomes the selection.</summary>
    internal static unsafe void ModelTree_SelectFocusedItem(JalreRexCtrl* ctrl)
    {
        EngineState e = Engine(ctrl);
        ModelNode f = e == null ? null : e.ModelAt(e.ModelTreeFocus);
        if (f == null) return;
        foreach (ModelNode n in e.ModelNodes) n.Selected = false;
        foreach (ModelNode n in e.ModelSubtree(f.Index)) n.Selected = true;
        e.Notify(EngineEvent.ObjectSelected, f.Index.ToString());
    }

    /// <summary>The node whose row is at (x, y) in the tree view, or -1.</summary>
    internal static int ModelTree_HitTest(int tree, int x, int y)
    {
        EngineState e = Engine(tree);
        if (e == null || x < 0 || y < 0) return -1;
        List<int> rows = ModelTreeRows(e);
        int row = e.ModelTreeTop + y / ModelTreeRowHeight;
        return row < rows.Count ? rows[row] : -1;
    }

    internal static unsafe void Mesh_NodeTreeChanging(JalreRexCtrl* ctrl, bool rebuild, int nodeId, int bodyId, bool addFile)
    {
        EngineState e = Engine(ctrl);
        if (e == null) return;
        e.ModelReindex();
        e.ModelTreeFrames++;
    }

    // ---- MESH: merge, cut, vertex moves, simplify, rebuild ----
    internal static unsafe void EnableNodeTreeUpdate(JalreRexCtrl* ctrl, bool enable)
    {
        EngineState e = Engine(ctrl);
        if (e == null) return;
        e.ModelTreeUpdate = enable;
        if (enable && e.ModelTreePending) { e.ModelTreePending = false; e.NotifyTree(-1, -1, false); }
    }

    internal static unsafe void RebuildNodeTree(JalreRexCtrl* ctrl, bool rebuildTreeData)
    {
        EngineState e = Engine(ctrl);
        if (e == null) return;
        e.ModelReindex();
        if (rebuildTreeData) e.ModelTreeTop = 0;
        e.ModelTreeChanged(-1, -1, false);
    }

    /// <summary>Merges body from into body to (boxes joined); from is removed.</summary>
    private static bool ModelMerge(EngineState e, ModelNode to, ModelNode from)
    {
        if (e == null || to == null || from == null || to == from || !to.IsBody || !from.IsBody) return false;
        to.Box = ModelUnion(to.WorldBox(), from.WorldBox());
        to.Move = new float[3];
        to.Explode = new float[3];
        to.Revision++;
        ModelNode root = from;
        while (root.Parent != null) root = root.Parent;
        int index = from.Index;
        e.ModelRemove(from);
        e.Notify(EngineEvent.MeshEditNodeRemoved, root.Name ?? "", index);
        return true;
    }

    /// <summary>Returns the target's index after the merge, or -1.</summary>
    internal static int MergeShape(int core, int target, int source)
    {
        EngineState e = Engine(core);
        ModelNode to = e == null ? null : e.ModelAt(target);
        return ModelMerge(e, to, e == null ? null : e.ModelAt(source)) ? to.Index : -1;
    }

    /// <summary>Merges every selected body into the first one.</summary>
    internal static void MergeBody(int core)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        List<ModelNode> bodies = e.ModelBodies(true);
        for (int i = 1; i < bodies.Count; i++) ModelMerge(e, bodies[0], bodies[i]);
    }

    internal static void MergeBodyCustom(int core, int to, int from)
    {
        EngineState e = Engine(core);
        if (e != null) ModelMerge(e, e.ModelAt(to), e.ModelAt(from));
    }

    /// <summary>Cuts body b1 at the base surface b2 (the plane across b2's thinnest extent), keeping
    /// the larger part.</summary>
    private static void ModelCut(ModelNode b1, ModelNode b2)
    {
        if (b1 == null || b2 == null || b1 == b2 || !b1.IsBody || !b2.IsBody) return;
        float[] s = b2.WorldBox(), w = b1.WorldBox();
        int axis = 0;
        for (int i = 1; i < 3; i++) if (s[i + 3] - s[i] < s[axis + 3] - s[axis]) axis = i;
        float plane = (s[axis] + s[axis + 3]) / 2 - b1.Move[axis] - b1.Explode[axis];
        if (plane <= b1.Box[axis] || plane >= b1.Box[axis + 3]) return;
        if (plane - b1.Box[axis] >= b1.Box[axis + 3] - plane) b1.Box[axis + 3] = plane; else b1.Box[axis] = plane;
        b1.Revision++;
    }

    /// <summary>The last selected body is the base surface; the other selected bodies are cut.</summary>
    internal static void CutSurfaceWithBaseSurface(int core)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        List<ModelNode> bodies = e.ModelBodies(true);
        for (int i = 0; i + 1 < bodies.Count; i++) ModelCut(bodies[i], bodies[bodies.Count - 1]);
    }

    internal static void CutSurfaceWithBaseSurfaceCustom(int core, int body1, int body2)
    {
        EngineState e = Engine(core);
        if (e != null) ModelCut(e.ModelAt(body1), e.ModelAt(body2));
    }

    /// <summary>Moves the picked mesh vertex to its target: the body's box takes the point in.</summary>
    private static void ModelMoveVertex(int core)
    {
        EngineState e = Engine(core);
        float[] v = e == null ? null : e.ModelMeshEditVertex;
        ModelNode n = v == null ? null : e.ModelNodes.Find(x => x.BodyId == (int)v[0]);
        if (n == null) return;
        for (int i = 0; i < 3; i++) { n.Box[i] = Math.Min(n.Box[i], v[4 + i]); n.Box[i + 3] = Math.Max(n.Box[i + 3], v[4 + i]); }
        n.Revision++;
        e.ModelMeshEditVertex = null;
        e.Notify(EngineEvent.MeshEditNodeVertexChanged, n.BodyId, v[1], v[2], v[3], v[4], v[5], v[6]);
    }

    internal static void MoveVertex(int core) { ModelMoveVertex(core); }
    internal static void MoveVertexToLineProjection(int core) { ModelMoveVertex(core); }
    internal static void MoveVertexToLineProjectionWithBaseSurface(int core) { ModelMoveVertex(core); }
    internal static void MoveVertexToSurfaceProjection(int core) { ModelMoveVertex(core); }

    /// <summary>Simplifies the selected bodies' meshes (a new mesh revision each).</summary>
    internal static void SimplifyMesh(int core, bool removeHole)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        foreach (ModelNode n in e.ModelBodies(true)) n.Revision++;
        e.Set("MESH_SimplifyMesh", removeHole);
    }

    internal static void RebuildModelData(int core, bool all)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        e.ModelReindex();
        ModelRebuildBox(e, all);
    }

    internal static void UpdateModelData(int core, bool box, bool mesh, bool tree)
    {
        EngineState e = Engine(core);
        if (e != null && box) ModelRebuildBox(e, false);
    }

    internal static void ResetMeshCache(int cache)
    {
        EngineState e = Engine(cache);
        if (e != null) e.ModelMeshCache.Clear();
    }

    internal static void BuildMeshCache(int cache)
    {
        EngineState e = Engine(cache);
        if (e != null) foreach (ModelNode n in e.ModelBodies(false)) e.ModelMeshCache.Add(n.BodyId);
    }

    /// <summary>Mesh ids are body ids; -1 with no body.</summary>
    internal static int GetMaxMeshId(int model)
    {
        EngineState e = Engine(model);
        int max = -1;
        if (e != null) foreach (ModelNode n in e.ModelBodies(false)) max = Math.Max(max, n.BodyId);
        return max;
    }

    // ---- GEOUTIL ----
    internal static unsafe void* Allocate(uint size) { return (void*)Marshal.AllocHGlobal((int)Math.Max(1u, size)); }
    internal static unsafe void Free(void* block) { Marshal.FreeHGlobal((IntPtr)block); }

    private static unsafe List<ModelNode> ModelPartBodies(EngineState e, int* index, int count)
    {
        List<ModelNode> bodies = new List<ModelNode>();
        for (int i = 0; i < count; i++)
            foreach (ModelNode n in e.ModelSubtree(index[i])) if (n.IsBody && !bodies.Contains(n)) bodies.Add(n);
        return bodies;
    }

    /// <summary>Shortest distance between the bound boxes of the two parts' bodies, or -1.</summary>
    internal static unsafe float GetShortestDistanceByPartToPart(int core, int* index1, int count1, int* index2, int count2)
    {
        EngineState e = Engine(core);
        if (e == null) return -1;
        float best = -1;
        foreach (ModelNode a in ModelPartBodies(e, index1, count1))
            foreach (ModelNode b in ModelPartBodies(e, index2, count2))
            {
                float d = ModelBoxDistance(a.WorldBox(), b.WorldBox());
                if (best < 0 || d < best) best = d;
            }
        return best;
    }

    /// <summary>From each selected body, a ray in each given direction (started offset off the
    /// surface) to the nearest visible body in its way; adds (direction, from, to, distance).</summary>
    internal static void AddPartMinDistanceByRay(int core, bool xPlus, bool xMinus, bool yPlus, bool yMinus, bool zPlus, bool zMinus, float offset)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        bool[] dirs = { xPlus, xMinus, yPlus, yMinus, zPlus, zMinus };
        foreach (ModelNode s in e.ModelBodies(true))
            for (int d = 0; d < 6; d++)
            {
                if (!dirs[d]) continue;
                int a = d / 2;
                float[] sb = s.WorldBox();
                ModelNode hit = null;
                float best = float.MaxValue;
                foreach (ModelNode o in e.ModelBodies(false))
                {
                    float[] ob = o.WorldBox();
                    if (o == s || !o.Visible || ob[(a + 1) % 3] > sb[(a + 1) % 3 + 3] || ob[(a + 1) % 3 + 3] < sb[(a + 1) % 3]
                        || ob[(a + 2) % 3] > sb[(a + 2) % 3 + 3] || ob[(a + 2) % 3 + 3] < sb[(a + 2) % 3]) continue;
                    float gap = d % 2 == 0 ? ob[a] - sb[a + 3] : sb[a] - ob[a + 3];
                    if (gap >= 0 && gap < best) { best = gap; hit = o; }
                }
                if (hit != null) e.ModelGeoResults.Add(new float[] { d, s.Index, hit.Index, best - offset });
            }
    }

    /// <summary>Adds the intersection of each pair of selected bodies (kind 6, from, to, box).</summary>
    internal static void CreateIntersectionPolyline(int core)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        List<ModelNode> bodies = e.ModelBodies(true);
        for (int i = 0; i < bodies.Count; i++)
            for (int j = i + 1; j < bodies.Count; j++)
            {
                float[] a = bodies[i].WorldBox(), b = bodies[j].WorldBox(), r = { 6, bodies[i].Index, bodies[j].Index, 0, 0, 0, 0, 0, 0 };
                bool meet = true;
                for (int k = 0; k < 3; k++)
                {
                    r[3 + k] = Math.Max(a[k], b[k]);
                    r[6 + k] = Math.Min(a[k + 3], b[k + 3]);
                    meet &= r[3 + k] <= r[6 + k];
                }
                if (meet) e.ModelGeoResults.Add(r);
            }
    }

    /// <summary>Keeps the osnap items (bits: surface, vertex, mid vertex, line, circle) per pick
    /// item; -1 for all.</summary>
    internal static void ShowOsnapByPickItem(int core, int index, bool surface, bool vertex, bool midVertex, bool line, bool circle)
    {
        EngineState e = Engine(core);
        if (e != null) e.ModelOsnap[index] = (surface ? 1 : 0) | (vertex ? 2 : 0) | (midVertex ? 4 : 0) | (line ? 8 : 0) | (circle ? 16 : 0);
    }

    internal static void ShowOsnapByPickItem(int core, bool surface, bool vertex, bool midVertex, bool line, bool circle)
    {
        ShowOsnapByPickItem(core, -1, surface, vertex, midVertex, line, circle);
    }

    // ---- FRAME: the grid system of the model and the frame view options ----
    internal static unsafe BstGridSystem* Frame_GetGridSystem(int model)
    {
        EngineState e = Engine(model);
        return e == null || e.ModelGrid == null ? null : e.ModelGridNative;
    }

    /// <summary>Begins a new, empty grid system.</summary>
    internal static unsafe void Frame_BeginCreateGridSystem(int model)
    {
        EngineState e = Engine(model);
        if (e == null) return;
        e.ModelGrid = new List<float[]>();
        if (e.ModelGridNative == null) e.ModelGridNative = (BstGridSystem*)e.Alloc(sizeof(BstGridSystem));
    }

    /// <summary>Adds a grid line on axis 0 (X), 1 (Y) or 2 (Z); false without a grid system, for
    /// another axis or a grid id already on that axis.</summary>
    internal static bool Frame_AddGridLine(int model, int axis, int gridId, float offset)
    {
        EngineState e = Engine(model);
        if (e == null || e.ModelGrid == null || axis < 0 || axis > 2 || e.ModelGrid.Exists(l => l[0] == axis && l[1] == gridId)) return false;
        e.ModelGrid.Add(new float[] { axis, gridId, offset });
        return true;
    }

    private static unsafe int ModelGridCount(BstGridSystem* grid, int axis)
    {
        EngineState e = Engine(grid);
        return e == null || e.ModelGrid == null ? 0 : e.ModelGrid.FindAll(l => axis < 0 || l[0] == axis).Count;
    }

    internal static unsafe bool BstGridSystem_IsEmpty(BstGridSystem* grid) { return ModelGridCount(grid, -1) == 0; }
    internal static unsafe int BstGridSystem_GetXGridCount(BstGridSystem* grid) { return ModelGridCount(grid, 0); }
    internal static unsafe int BstGridSystem_GetYGridCount(BstGridSystem* grid) { return ModelGridCount(grid, 1); }
    internal static unsafe int BstGridSystem_GetZGridCount(BstGridSystem* grid) { return ModelGridCount(grid, 2); }

    internal static unsafe void Frame_Clear(JalreRexCtrl* ctrl)
    {
        EngineState e = Engine(ctrl);
        if (e != null) e.ModelGrid = null;
    }

    /// <summary>Whether the grid came with a visible flag from a VIZXML file, and that flag.</summary>
    internal static bool Frame_HasVisibleFlagFromVIZXML(int model) { EngineState e = Engine(model); return e != null && e.ModelGrid != null && e.ModelGridVizXmlVisible.HasValue; }
    internal static bool Frame_GetVisibleFlagFromVIZXML(int model) { EngineState e = Engine(model); return e != null && e.ModelGridVizXmlVisible == true; }
    internal static bool Frame_IsVisible(int document) { return EngineGet(document, "FRAME_Show", false); }
    internal static unsafe bool Frame_HasGridSystem(byte* grid) { EngineState e = Engine(grid); return e != null && e.ModelGrid != null; }

    internal static unsafe bool View_GetFrameXYPlane(CRMViewerCtrl* v) { return EngineGet(v, "FRAME_XYPlane", true); }
    internal static unsafe void View_SetFrameXYPlane(CRMViewerCtrl* v, bool on) { EngineSet(v, "FRAME_XYPlane", on); }
    internal static unsafe bool View_GetFrameYZPlane(CRMViewerCtrl* v) { return EngineGet(v, "FRAME_YZPlane", true); }
    internal static unsafe void View_SetFrameYZPlane(CRMViewerCtrl* v, bool on) { EngineSet(v, "FRAME_YZPlane", on); }
    internal static unsafe bool View_GetFrameZXPlane(CRMViewerCtrl* v) { return EngineGet(v, "FRAME_ZXPlane", true); }
    internal static unsafe void View_SetFrameZXPlane(CRMViewerCtrl* v, bool on) { EngineSet(v, "FRAME_ZXPlane", on); }
    internal static unsafe bool View_GetFramePlanLine(CRMViewerCtrl* v) { return EngineGet(v, "FRAME_PlanLine", true); }
    internal static unsafe void View_SetFramePlanLine(CRMViewerCtrl* v, bool on) { EngineSet(v, "FRAME_PlanLine", on); }
    internal static unsafe bool View_GetFrameSectionLine(CRMViewerCtrl* v) { return EngineGet(v, "FRAME_SectionLine", true); }
    internal static unsafe void View_SetFrameSectionLine(CRMViewerCtrl* v, bool on) { EngineSet(v, "FRAME_SectionLine", on); }
    internal static unsafe bool View_GetFrameElevationLine(CRMViewerCtrl* v) { return EngineGet(v, "FRAME_ElevationLine", true); }
    internal static unsafe void View_SetFrameElevationLine(CRMViewerCtrl* v, bool on) { EngineSet(v, "FRAME_ElevationLine", on); }
    internal static unsafe bool View_GetFrameNumber(CRMViewerCtrl* v) { return EngineGet(v, "FRAME_Number", true); }
    internal static unsafe void View_SetFrameNumber(CRMViewerCtrl* v, bool on) { EngineSet(v, "FRAME_Number", on); }
    internal static unsafe void View_SetFrameNumberAllStep(CRMViewerCtrl* v, bool on) { EngineSet(v, "FRAME_NumberAllStep", on); }
    internal static unsafe bool View_GetFrameBringToFront(CRMViewerCtrl* v) { return EngineGet(v, "FRAME_BringToFront", false); }
    internal static unsafe void View_SetFrameBringToFront(CRMViewerCtrl* v, bool on) { EngineSet(v, "FRAME_BringToFront", on); }
    internal static unsafe uint View_GetFrameColor(CRMViewerCtrl* v) { return EngineGet(v, "FRAME_Color", 0xFF808080u); }
    internal static unsafe void View_SetFrameColor(CRMViewerCtrl* v, uint color) { EngineSet(v, "FRAME_Color", color); }
    internal static unsafe void View_SetFrameFitSectionBox(CRMViewerCtrl* v, bool on) { EngineSet(v, "FRAME_FitSectionBox", on); }
    internal static unsafe void View_SetFrameResizable(CRMViewerCtrl* v, bool on) { EngineSet(v, "FRAME_Resizable", on); }
    internal static unsafe void View_SetFrameShowCustomSize(CRMViewerCtrl* v, bool on) { EngineSet(v, "FRAME_ShowCustomSize", on); }

    // ---- SHAPE_DRAWING: shapes of the document ----
    internal static unsafe bool View_GetEnableVertexColor(CRMViewerCtrl* v) { return EngineGet(v, "SHAPE_DRAWING_EnableVertexColor", false); }
    internal static unsafe void View_SetEnableVertexColor(CRMViewerCtrl* v, bool on) { EngineSet(v, "SHAPE_DRAWING_EnableVertexColor", on); }
    internal static void ShapeDrawing_SetUseDepthTest(int document, bool use) { EngineSet(document, "SHAPE_DRAWING_UseDepthTest", use); }
    internal static bool ShapeDrawing_IsUseDepthTest(int document) { return EngineGet(document, "SHAPE_DRAWING_UseDepthTest", true); }

    private static IEnumerable<ModelShape> ModelShapesOf(int document, int id, int group)
    {
        EngineState e = Engine(document);
        if (e == null) yield break;
        foreach (KeyValuePair<int, ModelShape> s in e.ModelShapes)
            if ((id < 0 || s.Key == id) && (group < 0 || s.Value.Group == group)) yield return s.Value;
    }

    internal static void ShapeDrawing_Delete(int document, int id)
    {
        EngineState e = Engine(document);
        if (e != null) e.ModelShapes.Remove(id);
    }

    internal static void ShapeDrawing_DeleteGroup(int document, int group)
    {
        EngineState e = Engine(document);
        if (e == null) return;
        foreach (KeyValuePair<int, ModelShape> s in new List<KeyValuePair<int, ModelShape>>(e.ModelShapes))
            if (s.Value.Group == group) e.ModelShapes.Remove(s.Key);
    }

    internal static void ShapeDrawing_Clear(int document)
    {
        EngineState e = Engine(document);
        if (e != null) e.ModelShapes.Clear();
    }

    internal static void ShapeDrawing_ShowAll(int document, bool visible) { foreach (ModelShape s in ModelShapesOf(document, -1, -1)) s.Visible = visible; }
    internal static void ShapeDrawing_Show(int document, int id, bool visible) { if (id >= 0) foreach (ModelShape s in ModelShapesOf(document, id, -1)) s.Visible = visible; }
    internal static void ShapeDrawing_ShowGroup(int document, int group, bool visible) { if (group >= 0) foreach (ModelShape s in ModelShapesOf(document, -1, group)) s.Visible = visible; }
    internal static void ShapeDrawing_SetMaterial(int document, int id, int material) { if (id >= 0) foreach (ModelShape s in ModelShapesOf(document, id, -1)) s.Material = material; }
    internal static void ShapeDrawing_SetMaterialGroup(int document, int group, int material) { if (group >= 0) foreach (ModelShape s in ModelShapesOf(document, -1, group)) s.Material = material; }
    internal static void ShapeDrawing_VertexColor_Release(int vertexColors, int id) { if (id >= 0) foreach (ModelShape s in ModelShapesOf(vertexColors, id, -1)) s.VertexColor = false; }
}
