// Stands in for the native engine's 2D drawing view (Drawing2D_*): canvases and their titles, 2D objects
// (CD2DWnd_Objects in engine memory, by slot index), groups and folders, tables, templates, measures,
// undo/redo of the object changes, the mouse and key input of the 2D window, gap and level measures,
// mount simulation settings and a plain-text export. One 2D state per control, reached from the core
// handle or any of the 2D sub-object handles (core + View/Redraw/Background/ScrollBar/Model/RenderLine
// offsets). It does not render: redraw requests are counted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

internal unsafe partial class Module1
{
    internal sealed unsafe partial class EngineState
    {
        private Drawing2DState drawing2D;
        internal Drawing2DState Drawing2D { get { return drawing2D ?? (drawing2D = new Drawing2DState(this)); } }
    }

    /// <summary>Object types the stand-in gives the objects it makes beside the create-mode codes.</summary>
    internal const int D2DGroupType = 1000, D2DFolderType = 1001, D2DTemplateType = 1002, D2DSubpictureType = 1003,
        D2DMeasurePointType = 4000, D2DTableType = 4007, D2DSeamSymbolType = 4010;

    internal sealed unsafe class Drawing2DState
    {
        private const int HeadSize = 648, TailAt = 17216;
        internal readonly EngineState E;
        /// <summary>Slot index to object address.</summary>
        internal readonly List<int> Objects = new List<int>();
        internal readonly List<int[]> Canvases = new List<int[]>();
        internal readonly Dictionary<int, string> Titles = new Dictionary<int, string>();
        internal readonly Dictionary<int, string> Owners = new Dictionary<int, string>();
        private readonly Stack<List<KeyValuePair<int, byte[]>>> undo = new Stack<List<KeyValuePair<int, byte[]>>>();
        private readonly Stack<List<KeyValuePair<int, byte[]>>> redo = new Stack<List<KeyValuePair<int, byte[]>>>();
        internal int NextId = 1, SelectedCanvas = -1, Mode, CurrentWork, Redraws, GapMode, GapCount;
        internal string ModeFile;
        internal float PanX, PanY, Zoom = 1;
        internal int DownX, DownY, LastX, LastY, PanFromX, PanFromY, Dragged;
        internal bool LDown, MDown, CtrlKey, Moved;

        internal Drawing2DState(EngineState e) { E = e; }

        internal CD2DWnd_Objects* At(int index)
        {
            return index >= 0 && index < Objects.Count ? (CD2DWnd_Objects*)Objects[index] : null;
        }

        internal int IndexOf(int id)
        {
            for (int i = 0; i < Objects.Count; i++) if (At(i)->m_ID == id) return i;
            return -1;
        }

        internal static string Title(CD2DWnd_Objects* o) { return new string(o->m_szTitle); }

        internal static void SetTitle(CD2DWnd_Objects* o, string text)
        {
            text = text ?? "";
            int n = Math.Min(text.Length, 259);
            for (int i = 0; i < n; i++) o->m_szTitle[i] = text[i];
            o->m_szTitle[n] = '\0';
        }

        /// <summary>Keeps the objects as they are now, for undo; a new change drops what could be redone.</summary>
        internal void Checkpoint()
        {
            undo.Push(Snapshot());
            redo.Clear();
        }

        private List<KeyValuePair<int, byte[]>> Snapshot()
        {
            List<KeyValuePair<int, byte[]>> snap = new List<KeyValuePair<int, byte[]>>();
            int tail = sizeof(CD2DWnd_Objects) - TailAt;
            foreach (int at in Objects)
            {
                byte[] bytes = new byte[HeadSize + tail];
                Marshal.Copy((IntPtr)at, bytes, 0, HeadSize);
                Marshal.Copy((IntPtr)(at + TailAt), bytes, HeadSize, tail);
                snap.Add(new KeyValuePair<int, byte[]>(at, bytes));
            }
            return snap;
        }

        private void Restore(List<KeyValuePair<int, byte[]>> snap)
        {
            foreach (int at in Objects) ((CD2DWnd_Objects*)at)->m_bErase = 1;
            Objects.Clear();
            foreach (KeyValuePair<int, byte[]> item in snap)
            {
                Marshal.Copy(item.Value, 0, (IntPtr)item.Key, HeadSize);
                Marshal.Copy(item.Value, HeadSize, (IntPtr)(item.Key + TailAt), item.Value.Length - HeadSize);
                Objects.Add(item.Key);
            }
        }

        internal void Undo(bool back)
        {
            Stack<List<KeyValuePair<int, byte[]>>> from = back ? undo : redo, to = back ? redo : undo;
            if (from.Count == 0) return;
            to.Push(Snapshot());
            Restore(from.Pop());
            Redraws++;
        }

        /// <summary>Makes a 2D object in the selected canvas (and the selected group when auto group is on),
        /// notifies Drawing2DCreateObject and returns its slot index.</summary>
        internal int Create(int type, string title, float left, float top, float right, float bottom, bool notify = true)
        {
            Checkpoint();
            CD2DWnd_Objects* o = (CD2DWnd_Objects*)E.Alloc(sizeof(CD2DWnd_Objects));
            o->m_ID = NextId++;
            o->m_nObjectType = type;
            o->m_nMeasurementMode = type >= 4000 && type < 5000 || type >= 10000 ? type : 0;
            o->m_bUse = o->m_bShow = 1;
            o->m_bResource = (byte)(type == D2DSubpictureType ? 1 : 0);
            o->m_nCanvas = SelectedCanvas;
            o->m_nFloatingNumber = 1;
            o->m_fTextHeight = 10 * 0.3527f;
            o->m_fLineThickness = o->m_fItemScale = o->m_fRoundDrawScale = 1;
            o->m_nGapModelType = GapMode;
            o->m_fLeft = Math.Min(left, right); o->m_fRight = Math.Max(left, right);
            o->m_fTop = Math.Min(top, bottom); o->m_fBottom = Math.Max(top, bottom);
            SetTitle(o, title);
            if (E.Get("Drawing2D_Set2DViewCreateObjectAutoGroup", false) && type != D2DGroupType && type != D2DFolderType)
                foreach (int at in Objects)
                    if (((CD2DWnd_Objects*)at)->m_bSelected != 0 && ((CD2DWnd_Objects*)at)->m_nObjectType == D2DGroupType)
                        o->m_nParentID = ((CD2DWnd_Objects*)at)->m_ID;
            Owners[o->m_ID] = E.Get<string>("Drawing2D_Set2DViewControlUserID", null);
            Objects.Add((int)o);
            CurrentWork = o->m_ID;
            Redraws++;
            if (notify) E.Notify(EngineEvent.Drawing2DCreateObject, o->m_ID);
            return Objects.Count - 1;
        }

        /// <summary>Deletes the objects the test picks, in one undo step; their children move to the root.</summary>
        internal void Delete(Func<int, bool> which)
        {
            List<int> gone = new List<int>();
            for (int i = 0; i < Objects.Count; i++) if (which(i)) gone.Add(Objects[i]);
            if (gone.Count == 0) return;
            Checkpoint();
            foreach (int at in gone)
            {
                CD2DWnd_Objects* o = (CD2DWnd_Objects*)at;
                Objects.Remove(at);
                foreach (int child in Objects)
                    if (((CD2DWnd_Objects*)child)->m_nParentID == o->m_ID) ((CD2DWnd_Objects*)child)->m_nParentID = 0;
                if (CurrentWork == o->m_ID) CurrentWork = 0;
                o->m_bErase = 1;
            }
            Redraws++;
        }

        /// <summary>The topmost shown object under the window point, or -1.</summary>
        internal int Pick(int x, int y)
        {
            float px = (x - PanX) / Zoom, py = (y - PanY) / Zoom, tol = 3 / Zoom;
            for (int i = Objects.Count - 1; i >= 0; i--)
            {
                CD2DWnd_Objects* o = At(i);
                if (o->m_bShow == 0 || o->m_bErase != 0 || o->m_nObjectType >= D2DGroupType && o->m_nObjectType <= D2DTemplateType) continue;
                if (px >= o->m_fLeft - tol && px <= o->m_fRight + tol && py >= o->m_fTop - tol && py <= o->m_fBottom + tol) return i;
            }
            return -1;
        }

        internal void Select(int index, bool selected)
        {
            CD2DWnd_Objects* o = At(index);
            if (o == null) return;
            o->m_bSelected = (byte)(selected ? 1 : 0);
            if (!selected) return;
            CurrentWork = o->m_ID;
            E.Notify(EngineEvent.Drawing2DSelectedObjectBy2DView, o->m_ID);
            if (o->m_nObjectType == 111)
                E.Notify(EngineEvent.Drawing2DSelectedHeightRoundBy2DView, (o->m_fLeft + o->m_fRight) / 2, (o->m_fTop + o->m_fBottom) / 2, 0f);
        }

        internal void SetMode(int mode, string file)
        {
            Mode = mode;
            ModeFile = file;
        }

        internal bool Is3D(int index) { return At(index)->m_nState_3D != 0 || At(index)->m_n3DObjectID != 0; }
    }

    private static Drawing2DState D2D(long handle)
    {
        EngineState e = Engine(handle);
        return e == null ? null : e.Drawing2D;
    }

    private static unsafe CD2DWnd_Objects* D2DObject(long handle, int index)
    {
        Drawing2DState d = D2D(handle);
        return d == null ? null : d.At(index);
    }

    // Canvases and their titles.
    internal static int Drawing2D_AddCanvasBy2DView(int view, int width, int height)
    {
        Drawing2DState d = D2D(view);
        if (d == null) return -1;
        d.Canvases.Add(new[] { width, height });
        d.SelectedCanvas = d.Canvases.Count - 1;
        ((CD2DWnd_Canvas*)view)->m_nCanvasNum = d.Canvases.Count;
        return d.SelectedCanvas;
    }

    internal static void Drawing2D_RemoveCanvasBy2DView(int view, int canvasIdx, bool bDelObjectsinCanvas)
    {
        Drawing2DState d = D2D(view);
        if (d == null || canvasIdx < 0 || canvasIdx >= d.Canvases.Count) return;
        if (bDelObjectsinCanvas) d.Delete(i => d.At(i)->m_nCanvas == canvasIdx);
        d.Canvases.RemoveAt(canvasIdx);
        foreach (int at in d.Objects)
        {
            CD2DWnd_Objects* o = (CD2DWnd_Objects*)at;
            if (o->m_nCanvas == canvasIdx) o->m_nCanvas = -1;
            else if (o->m_nCanvas > canvasIdx) o->m_nCanvas--;
        }
        if (d.SelectedCanvas >= d.Canvases.Count) d.SelectedCanvas = d.Canvases.Count - 1;
        ((CD2DWnd_Canvas*)view)->m_nCanvasNum = d.Canvases.Count;
    }

    /// <summary>Removes every canvas; the objects stay, in no canvas.</summary>
    internal static void Drawing2D_RemoveCanvasBy2DView(int view)
    {
        Drawing2DState d = D2D(view);
        if (d == null) return;
        while (d.Canvases.Count > 0) Drawing2D_RemoveCanvasBy2DView(view, d.Canvases.Count - 1, false);
    }

    internal static void Drawing2D_SelectCanvasBy2DView(int view, int canvasIdx)
    {
        Drawing2DState d = D2D(view);
        if (d != null && canvasIdx >= 0 && canvasIdx < d.Canvases.Count) d.SelectedCanvas = canvasIdx;
    }

    internal static int Drawing2D_GetSelectedCanvasBy2DView(int view)
    {
        Drawing2DState d = D2D(view);
        return d == null ? -1 : d.SelectedCanvas;
    }

    internal static int Drawing2D_CanvasSetTitle(int core, char* title)
    {
        Drawing2DState d = D2D(core);
        if (d == null) return -1;
        int id = d.NextId++;
        d.Titles[id] = EngineString(title);
        return id;
    }

    internal static int Drawing2D_CanvasSetTitle(int core, int titleId, char* title)
    {
        Drawing2DState d = D2D(core);
        if (d == null || !d.Titles.ContainsKey(titleId)) return -1;
        d.Titles[titleId] = EngineString(title);
        return titleId;
    }

    internal static void Drawing2D_CanvasDeleteTitle(int core, int titleId)
    {
        Drawing2DState d = D2D(core);
        if (d != null) d.Titles.Remove(titleId);
    }

    /// <summary>Shows the canvas from its origin at scale 1.</summary>
    internal static void Drawing2D_SetCanvasResetViewPos(int scrollBar, int canvasIdx)
    {
        Drawing2DState d = D2D(scrollBar);
        if (d == null || canvasIdx < 0 || canvasIdx >= d.Canvases.Count) return;
        d.SelectedCanvas = canvasIdx;
        d.PanX = d.PanY = 0;
        d.Zoom = 1;
    }

    // Redraws and view settings.
    internal static void Drawing2D_SetCursorRedraw(int redraw)
    {
        Drawing2DState d = D2D(redraw);
        if (d != null) d.Redraws++;
    }

    internal static void Drawing2D_RefreshWindow(int window) { Drawing2D_SetCursorRedraw(window); }

    internal static void JalreRexCtrl_Redraw(JalreRexCtrl* ctrl) { Drawing2D_SetCursorRedraw((int)ctrl); }

    internal static void Drawing2D_Render(int window) { Drawing2D_SetCursorRedraw(window); }

    internal static void Drawing2D_2DViewBackgroundColor(int background, float r, float g, float b)
    {
        EngineState e = Engine(background);
        if (e != null) e.Set("Drawing2D_2DViewBackgroundColor", new[] { r, g, b });
    }

    internal static void Drawing2D_Set2DViewRenderLineMultiply(int renderLine, bool bUseRenderMultiply, float fMultiply)
    {
        EngineState e = Engine(renderLine);
        if (e == null) return;
        e.Set("Drawing2D_Set2DViewRenderLineMultiply", bUseRenderMultiply);
        e.Set("Drawing2D_RenderLineMultiply", fMultiply);
    }

    // Objects by slot index and id.
    internal static CD2DWnd_Objects* Drawing2D_SelectObjectByIndex(int view, int index) { return D2DObject(view, index); }

    internal static CD2DWnd_Objects* CD2DWnd_Canvas_GetObjectAt(int list, int index) { return D2DObject(list, index); }

    internal static CD2DWnd_Objects* CD2DWnd_Canvas_GetObjectAt(CD2DWnd_Canvas* list, int index) { return D2DObject((long)list, index); }

    internal static int Drawing2D_SelectObjectIndexByID(int view, int id)
    {
        Drawing2DState d = D2D(view);
        return d == null ? -1 : d.IndexOf(id);
    }

    internal static int Drawing2D_FindObjectIndexByID(int core, int id) { return Drawing2D_SelectObjectIndexByID(core, id); }

    internal static int CD2DWnd_Canvas_FindObjectIndexByID(int list, int id) { return Drawing2D_SelectObjectIndexByID(list, id); }

    internal static int CD2DWnd_Canvas_FindObjectIndexByID(CD2DWnd_Canvas* list, int id) { return Drawing2D_SelectObjectIndexByID((int)list, id); }

    internal static int Drawing2D_GetObjectIndexByID(int core, int id) { return Drawing2D_SelectObjectIndexByID(core, id); }

    /// <summary>The id of the first selected object, or -1.</summary>
    internal static int CD2DWnd_Canvas_GetSelectedObjectID(int list)
    {
        Drawing2DState d = D2D(list);
        if (d != null) foreach (int at in d.Objects) if (((CD2DWnd_Objects*)at)->m_bSelected != 0) return ((CD2DWnd_Objects*)at)->m_ID;
        return -1;
    }

    internal static int Drawing2D_2DViewPickedObjectIndex(int view, int x, int y)
    {
        Drawing2DState d = D2D(view);
        return d == null ? -1 : d.Pick(x, y);
    }

    /// <summary>Picks the object at the point; with bEditText its text goes to the host to edit
    /// (Drawing2DChangeText), which hands the new text back through Drawing2D_Update2DViewObject.</summary>
    internal static bool Drawing2D_Update2DViewPickEditText(int view, int x, int y, bool bEditText)
    {
        Drawing2DState d = D2D(view);
        CD2DWnd_Objects* o = d == null ? null : d.At(d.Pick(x, y));
        if (o == null || o->m_szTitle[0] == '\0') return false;
        if (bEditText) d.E.Notify(EngineEvent.Drawing2DChangeText, Drawing2DState.Title(o));
        return true;
    }

    internal static void Drawing2D_2DViewChangedText(int core, int index, char* text)
    {
        Drawing2DState d = D2D(core);
        CD2DWnd_Objects* o = d == null ? null : d.At(index);
        if (o == null) return;
        d.Checkpoint();
        Drawing2DState.SetTitle(o, EngineString(text));
        d.Redraws++;
    }

    internal static CD2DWnd_Objects* Drawing2D_Get2DViewTable(int view)
    {
        Drawing2DState d = D2D(view);
        if (d == null) return null;
        CD2DWnd_Objects* table = null;
        foreach (int at in d.Objects)
        {
            CD2DWnd_Objects* o = (CD2DWnd_Objects*)at;
            if (o->m_nObjectType != D2DTableType) continue;
            if (o->m_bSelected != 0) return o;
            table = o;
        }
        return table;
    }

    // Deletes.
    internal static void Drawing2D_DeleteSelectedObjectBy2DView(int core)
    {
        Drawing2DState d = D2D(core);
        if (d != null) d.Delete(i => d.At(i)->m_bSelected != 0);
    }

    internal static void Drawing2D_DeleteObjectBy2DView(int core, int index)
    {
        Drawing2DState d = D2D(core);
        if (d != null) d.Delete(i => i == index);
    }

    internal static void Drawing2D_DeleteAllObjectBy2DView(int core)
    {
        Drawing2DState d = D2D(core);
        if (d != null) d.Delete(i => true);
    }

    /// <summary>Deletes the objects that stand for no 3D object.</summary>
    internal static void Drawing2D_DeleteAllNonObjectBy2DView(int core)
    {
        Drawing2DState d = D2D(core);
        if (d != null) d.Delete(i => !d.Is3D(i));
    }

    internal static void Drawing2D_DestroyWorkingObjectBy2DView(int view)
    {
        Drawing2DState d = D2D(view);
        if (d == null || d.CurrentWork == 0) return;
        int id = d.CurrentWork;
        d.Delete(i => d.At(i)->m_ID == id);
        d.CurrentWork = 0;
    }

    // Selection and visibility; the first flag picks the objects that stand for 3D objects (true) or the others.
    internal static void Drawing2D_SelectObjectBy2DView(int core, int index, bool bSelected)
    {
        Drawing2DState d = D2D(core);
        if (d != null) d.Select(index, bSelected);
    }

    internal static void Drawing2D_SelectAllObjectBy2DView(int core, bool b3D, bool bSelect)
    {
        Drawing2DState d = D2D(core);
        if (d == null) return;
        for (int i = 0; i < d.Objects.Count; i++) if (d.Is3D(i) == b3D) d.At(i)->m_bSelected = (byte)(bSelect ? 1 : 0);
    }

    internal static void Drawing2D_ShowAllObjectBy2DView(int core, bool b3D, bool bShow)
    {
        Drawing2DState d = D2D(core);
        if (d == null) return;
        for (int i = 0; i < d.Objects.Count; i++) if (d.Is3D(i) == b3D) d.At(i)->m_bShow = (byte)(bShow ? 1 : 0);
    }

    internal static void Drawing2D_ShowObjectByIndex(int core, int index, bool bShow)
    {
        CD2DWnd_Objects* o = D2DObject(core, index);
        if (o != null) o->m_bShow = (byte)(bShow ? 1 : 0);
    }

    internal static int Drawing2D_GetCurrentWorkObjectID(int view)
    {
        Drawing2DState d = D2D(view);
        return d == null || d.CurrentWork == 0 ? -1 : d.CurrentWork;
    }

    internal static void Drawing2D_SetCurrentWorkObjectIDNULL(int view)
    {
        Drawing2DState d = D2D(view);
        if (d != null) d.CurrentWork = 0;
    }

    // Undo and redo of the object changes.
    internal static void Drawing2D_UndoFrom2DView(int view)
    {
        Drawing2DState d = D2D(view);
        if (d != null) d.Undo(true);
    }

    internal static void Drawing2D_RedoFrom2DView(int view)
    {
        Drawing2DState d = D2D(view);
        if (d != null) d.Undo(false);
    }

    /// <summary>Keeps the objects as they are, so the changes the host makes next can be undone.</summary>
    internal static void Drawing2D_AddUndoRedoFrom2DView(int view)
    {
        Drawing2DState d = D2D(view);
        if (d != null) d.Checkpoint();
    }

    // Create modes: the next click (or drag) in the 2D window makes an object of the mode's code.
    internal static void Drawing2D_Set2DViewCreateObjectMode(int core, int mode)
    {
        Drawing2DState d = D2D(core);
        if (d != null) d.SetMode(mode, null);
    }

    internal static void Drawing2D_Set2DViewCreateObjectMode(int core, int mode, char* fileName, int arg1, int arg2)
    {
        Drawing2DState d = D2D(core);
        if (d != null) d.SetMode(mode, EngineString(fileName));
    }

    internal static void Drawing2D_Set2DViewMeasureMode(int core, int mode) { Drawing2D_Set2DViewCreateObjectMode(core, mode); }

    internal static void Drawing2D_Set2DViewCreateObjectWithCP(int core, int cpCode) { Drawing2D_Set2DViewCreateObjectMode(core, cpCode); }

    internal static bool Drawing2D_Is2DViewCreateMode(int model)
    {
        Drawing2DState d = D2D(model);
        return d != null && d.Mode != 0;
    }

    internal static void Drawing2D_Set2DViewCreateObjectAutoGroup(int core, bool bUse)
    {
        EngineState e = Engine(core);
        if (e != null) e.Set("Drawing2D_Set2DViewCreateObjectAutoGroup", bUse);
    }

    internal static int Drawing2D_CreateNewGroup(int core, int kind, char* title)
    {
        Drawing2DState d = D2D(core);
        return d == null ? -1 : d.Create(D2DGroupType, EngineString(title), 0, 0, 0, 0);
    }

    internal static int Drawing2D_CreateNewGroupOrFolder(int core, bool bFolder, char* title)
    {
        Drawing2DState d = D2D(core);
        return d == null ? -1 : d.At(d.Create(bFolder ? D2DFolderType : D2DGroupType, EngineString(title), 0, 0, 0, 0))->m_ID;
    }

    /// <summary>Puts the object under the parent group; a negative parent index moves it to the root.</summary>
    internal static void Drawing2D_MoveObject(int core, int parentIdx, int selIdx)
    {
        Drawing2DState d = D2D(core);
        CD2DWnd_Objects* o = d == null ? null : d.At(selIdx), parent = d == null ? null : d.At(parentIdx);
        if (o == null || o == parent) return;
        d.Checkpoint();
        o->m_nParentID = parent == null ? 0 : parent->m_ID;
    }

    internal static void Drawing2D_Set2DViewCreateWithVerticalTable(int model, int row, int column, int nTrueMeasureCellNum, bool useRegex, int nRegex)
    {
        Drawing2DState d = D2D(model);
        if (d == null || row <= 0 || column <= 0) return;
        SD2DWND_OBJECTS_TABLE_ROW* rows = (SD2DWND_OBJECTS_TABLE_ROW*)d.E.Alloc(row * sizeof(SD2DWND_OBJECTS_TABLE_ROW));
        for (int i = 0; i < row; i++) rows[i].m_nColumnNum = column;
        CD2DWnd_Objects* o = (CD2DWnd_Objects*)d.Objects[d.Create(D2DTableType, "", 0, 0, column * 100, row * 20, false)];
        o->m_Table.m_nRowNum = row;
        o->m_Table.m_nColumnNum = column;
        o->m_Table.m_nRowAddress = (int)rows;
        o->m_Table.m_nTrueMeasureCellNum = nTrueMeasureCellNum;
        o->m_Table.m_bUseRegex = (byte)(useRegex ? 1 : 0);
        o->m_Table.m_nRegex = nRegex;
        d.E.Notify(EngineEvent.Drawing2DCreateObject, o->m_ID);
    }

    /// <summary>Both make one object that stands for the current 3D work object.</summary>
    internal static void Drawing2D_Add2DViewSeamSymbolBy3DModel(int core) { D2DAddFrom3D(core, D2DSeamSymbolType); }

    internal static void Drawing2D_Add2DViewResultMeasurePointBy3DModel(int core) { D2DAddFrom3D(core, D2DMeasurePointType); }

    private static void D2DAddFrom3D(int core, int type)
    {
        Drawing2DState d = D2D(core);
        if (d == null) return;
        int linked = d.CurrentWork;
        CD2DWnd_Objects* o = (CD2DWnd_Objects*)d.Objects[d.Create(type, "", 0, 0, 0, 0, false)];
        o->m_nState_3D = 1;
        o->m_n3DObjectID = linked;
        d.E.Notify(EngineEvent.Drawing2DCreateObject, o->m_ID);
    }

    // Measures and 3D-model objects in the 2D view.
    internal static void Drawing2D_Set2DViewMeasureFloatingNumber(int view, int index, int numFloating)
    {
        CD2DWnd_Objects* o = D2DObject(view, index);
        if (o != null) o->m_nFloatingNumber = numFloating;
    }

    internal static int Drawing2D_Get2DViewMeasureFloatingNumber(CD2DWnd_Objects* o) { return o == null ? 0 : o->m_nFloatingNumber; }

    internal static void Drawing2D_Set2DViewUseMeasureWithBracket(int view, int index, bool bEnable)
    {
        CD2DWnd_Objects* o = D2DObject(view, index);
        if (o != null) o->m_bUseBracket = (byte)(bEnable ? 1 : 0);
    }

    internal static bool Drawing2D_Get2DViewUseMeasureWithBracket(int view, int index)
    {
        CD2DWnd_Objects* o = D2DObject(view, index);
        return o != null && o->m_bUseBracket != 0;
    }

    internal static int Drawing2D_Get2DViewUseCreatePointGapModelType(int model, int index)
    {
        CD2DWnd_Objects* o = D2DObject(model, index);
        return o == null ? 0 : o->m_nGapModelType;
    }

    /// <summary>Applies the change to the selected objects that stand for 3D objects, as one undo step.</summary>
    private static void D2DEachSelected3D(int model, Action<IntPtr> change)
    {
        Drawing2DState d = D2D(model);
        if (d == null) return;
        d.Checkpoint();
        for (int i = 0; i < d.Objects.Count; i++) if (d.At(i)->m_bSelected != 0 && d.Is3D(i)) change((IntPtr)d.At(i));
        d.Redraws++;
    }

    internal static void Drawing2D_Set3DModelRotateBy2DView(int model, float fAngle)
    {
        D2DEachSelected3D(model, p => ((CD2DWnd_Objects*)p)->m_fRotate += fAngle);
    }

    internal static void Drawing2D_Set3DModelMirrorBy2DView(int model, bool useAxisX, bool useAxisY)
    {
        D2DEachSelected3D(model, p =>
        {
            CD2DWnd_Objects* o = (CD2DWnd_Objects*)p;
            if (useAxisX) o->m_bMirrorX ^= 1;
            if (useAxisY) o->m_bMirrorY ^= 1;
        });
    }

    internal static void Drawing2D_Set3DSelectedObjectRescaleBy2DView(int model, float fScale)
    {
        D2DEachSelected3D(model, p => ((CD2DWnd_Objects*)p)->m_fItemScale = fScale);
    }

    /// <summary>Rescales every object that stands for a 3D object; the scale is the model scale.</summary>
    internal static void Drawing2D_Set3DObjectRescaleBy2DView(int model, float fScale)
    {
        Drawing2DState d = D2D(model);
        if (d == null) return;
        d.Checkpoint();
        d.E.Set("Drawing2D_ModelScale", fScale);
        for (int i = 0; i < d.Objects.Count; i++) if (d.Is3D(i)) d.At(i)->m_fItemScale = fScale;
    }

    internal static void Drawing2D_SelectedObjectRescaleBy2DView(int model, int index, float fScale)
    {
        Drawing2DState d = D2D(model);
        CD2DWnd_Objects* o = d == null ? null : d.At(index);
        if (o == null) return;
        d.Checkpoint();
        o->m_fItemScale = fScale;
    }

    internal static float Drawing2D_GetModelScale(int model)
    {
        EngineState e = Engine(model);
        return e == null ? 0 : e.Get("Drawing2D_ModelScale", 1f);
    }

    internal static void CD2DWnd_Objects_ResetWorkMode(CD2DWnd_Objects* o)
    {
        if (o != null) o->m_nWorkMode = 0;
    }

    /// <summary>Ends the base-position select mode that picked the object.</summary>
    internal static void CD2DWnd_Objects_ReleaseBasePositionSelect(CD2DWnd_Objects* o)
    {
        Drawing2DState d = D2D((long)o);
        if (d != null) d.SetMode(0, null);
    }

    internal static void CD2DWnd_Objects_SetUnderLined(CD2DWnd_Objects* o, bool bEnable)
    {
        if (o != null) o->m_bUnderLined = (byte)(bEnable ? 1 : 0);
    }

    internal static void CD2DWnd_Objects_SetTFAngle(CD2DWnd_Objects* o, float fAngleT, float fAngleF)
    {
        if (o == null) return;
        o->m_fAngleT = fAngleT;
        o->m_fAngleF = fAngleF;
    }

    internal static void CD2DWnd_Control_SetMeasureObjectMirror(int gapCtrl, int d3dObjectId, bool bMirrorX, bool bMirrorY, bool bMirrorZ)
    {
        EngineState e = Engine(gapCtrl);
        if (e != null) e.Set("Drawing2D_SetMeasureObjectMirrorBy2DView:" + d3dObjectId, new[] { bMirrorX, bMirrorY, bMirrorZ });
    }

    // Templates.
    internal static void Drawing2D_SetDefaultTemplate(int core, char* path) { EngineSet(core, "Drawing2D_Set2DViewDefaultTemplate", EngineString(path)); }

    internal static void Drawing2D_SetDefaultTemplate(int core, int nTemplet) { EngineSet(core, "Drawing2D_Set2DViewDefaultTemplate", nTemplet); }

    internal static void Drawing2D_SetTemplateMark(int core, char* standardImage, char* reverseImage)
    {
        EngineSet(core, "Drawing2D_Set2DViewTemplateMark", new[] { EngineString(standardImage), EngineString(reverseImage) });
    }

    internal static void Drawing2D_DrawTemplate(int core, char* path, int x, int y) { Drawing2D_DrawTemplate(core, path, x, y, 0, 0); }

    /// <summary>Places a template border object at the point (-1: the origin), its anchors moving it
    /// by half (1) or all (2) of the selected canvas's size.</summary>
    internal static void Drawing2D_DrawTemplate(int core, char* path, int x, int y, int horizontalAnchor, int verticalAnchor)
    {
        Drawing2DState d = D2D(core);
        if (d == null) return;
        int[] size = d.SelectedCanvas >= 0 ? d.Canvases[d.SelectedCanvas] : new[] { 0, 0 };
        float left = Math.Max(x, 0) - size[0] * horizontalAnchor / 2f, top = Math.Max(y, 0) - size[1] * verticalAnchor / 2f;
        d.Create(D2DTemplateType, EngineString(path), left, top, left + size[0], top + size[1]);
    }

    /// <summary>Removes the template borders that hold no other object.</summary>
    internal static void CD2DWnd_Canvas_RemoveEmptyTemplateBorders(int list, float tolerance, int arg)
    {
        Drawing2DState d = D2D(list);
        if (d == null) return;
        d.Delete(i =>
        {
            CD2DWnd_Objects* t = d.At(i);
            if (t->m_nObjectType != D2DTemplateType) return false;
            foreach (int at in d.Objects)
            {
                CD2DWnd_Objects* o = (CD2DWnd_Objects*)at;
                if (o != t && o->m_nObjectType != D2DTemplateType && o->m_fLeft >= t->m_fLeft - tolerance && o->m_fRight <= t->m_fRight + tolerance
                    && o->m_fTop >= t->m_fTop - tolerance && o->m_fBottom <= t->m_fBottom + tolerance) return false;
            }
            return true;
        });
    }



    internal static void Drawing2D_SetRulerByCreate3DWithISPlane(int core, bool bAddRuler) { EngineSet(core, "Drawing2D_Set2DViewRulerByCreate3DWithISPlane", bAddRuler); }

    internal static void Drawing2D_SetSelect3DObjectWithIResultSection(int core, bool bSet) { EngineSet(core, "Drawing2D_Set2DViewSelect3DObjectWithIResultSection", bSet); }

    internal static bool Drawing2D_GetSelect3DObjectWithIResultSection(int core) { return EngineGet(core, "Drawing2D_Set2DViewSelect3DObjectWithIResultSection", false); }

    internal static void Drawing2D_SetSelect3DObjectEctelecSimulIndex(int core, int index) { EngineSet(core, "Drawing2D_Set2DViewSelect3DObjectEctelecSimulIndex", index); }

    internal static int Drawing2D_GetSelect3DObjectEctelecSimulIndex(int core) { return EngineGet(core, "Drawing2D_Set2DViewSelect3DObjectEctelecSimulIndex", -1); }

    // Gap measures: a data (1) or offset data (2) measure runs until the review add ends, which counts it.
    internal static void CD2DWnd_Control_SetCreateGapMeasureData(int gapCtrl)
    {
        Drawing2DState d = D2D(gapCtrl);
        if (d != null) d.GapMode = 1;
    }

    internal static void CD2DWnd_Control_SetCreateGapMeasureOffsetData(int gapCtrl)
    {
        Drawing2DState d = D2D(gapCtrl);
        if (d != null) d.GapMode = 2;
    }

    internal static void CD2DWnd_Control_SendGapMeasureCmd(int gapCtrl, CD2DWnd_Control.RM_D2DCTRL_GAPMEASURE_CMD cmd, float value, int flag)
    {
        Drawing2DState d = D2D(gapCtrl);
        if (d == null || cmd != CD2DWnd_Control.RM_D2DCTRL_GAPMEASURE_CMD.RM_D2DCTRL_GAPMEASURE_REVIEW_ADD_END || d.GapMode == 0) return;
        d.GapCount++;
        d.GapMode = 0;
    }

    internal static int CD2DWnd_Control_GetPointGapDataCurrentNum(int gapCtrl)
    {
        Drawing2DState d = D2D(gapCtrl);
        return d == null ? 0 : d.GapCount;
    }

    internal static int CD2DWnd_Control_GetPointGapAxis(int gapCtrl) { return EngineGet(gapCtrl, "Drawing2D_PointGapAxis", 0); }

    // Edit authority: the creator, or a user type at least the asked one, may edit an object.
    internal static void CD2DWnd_Control_SetUserID(int gapCtrl, char* userId) { EngineSet(gapCtrl, "Drawing2D_Set2DViewControlUserID", EngineString(userId)); }

    internal static void CD2DWnd_Control_SetAuthorityUserType(int gapCtrl, CD2DWnd_Control.RM_D2DCTRL_EDIT_AUTHORITY_USER_TYPE userType)
    {
        EngineSet(gapCtrl, "Drawing2D_Set2DViewAuthorityUserType", (int)userType);
    }

    internal static bool CD2DWnd_Control_IsEditAuthorityUser(int gapCtrl, int index, int authorityType)
    {
        Drawing2DState d = D2D(gapCtrl);
        CD2DWnd_Objects* o = d == null ? null : d.At(index);
        if (o == null) return false;
        string user = d.E.Get<string>("Drawing2D_Set2DViewControlUserID", null), owner;
        return d.E.Get("Drawing2D_Set2DViewAuthorityUserType", 0) >= authorityType
            || user != null && d.Owners.TryGetValue(o->m_ID, out owner) && owner == user;
    }

    // Level measures: the way the next point is made, and the point options.
    internal static void Drawing2D_AutoCreateLevelMeasurePoints(int core, bool bBevelRootgap) { EngineSet(core, "Drawing2D_AddGeoAutoCreateLevelMeasurePoints", bBevelRootgap); }

    internal static void Drawing2D_AddGeoLevelMeasurePoint(int core, int method) { EngineSet(core, "Drawing2D_LevelMeasureMethod", "Point:" + method); }

    internal static void Drawing2D_MoveLevelMeasureDesignPointByRefEdge(int core) { EngineSet(core, "Drawing2D_LevelMeasureMethod", "MoveDesignPointByRefEdge"); }

    internal static void Drawing2D_MoveLevelMeasureDesignPointByCircleEdge(int core) { EngineSet(core, "Drawing2D_LevelMeasureMethod", "MoveDesignPointByCircleEdge"); }

    internal static void Drawing2D_MoveLevelMeasureDesignPointByRefAxis(int core) { EngineSet(core, "Drawing2D_LevelMeasureMethod", "MoveDesignPointByRefAxis"); }

    internal static void Drawing2D_SetNewLevelMeasurePointOption(int core, int pointKind, bool b3D, bool bVertical, bool bStep, bool bDesign, bool bLevel, bool bWeldShrinkage, bool bRootGap)
    {
        EngineSet(core, "Drawing2D_SetLevelMeasurePointOption", new object[] { pointKind, b3D, bVertical, bStep, bDesign, bLevel, bWeldShrinkage, bRootGap });
    }

    internal static void Drawing2D_UpdateLevelMeasureReviewPointOption(int core, int reviewID, bool b3D, bool bVertical, bool bStep, bool bDesign, bool bLevel)
    {
        EngineSet(core, "Drawing2D_UpdateLevelMeasurePointOption:" + reviewID, new[] { b3D, bVertical, bStep, bDesign, bLevel });
    }

    internal static void Drawing2D_SetLevelMeasureVerticalOption(int core, bool bLeft, bool bRight, bool bBack, bool bFront, bool bBottom, bool bTop)
    {
        EngineSet(core, "Drawing2D_SetLevelMeasureVerticalPointOption", new[] { bLeft, bRight, bBack, bFront, bBottom, bTop });
    }

    // Mount simulation.
    internal static void CDSMEMountSimul_SetSimulMode(int mount, bool bEnable) { EngineSet(mount, "Drawing2D_SetMountSimulMode", bEnable); }

    internal static void CDSMEMountSimul_ShowSingleBlockTolArrow(int mount, bool bBaseBlock, bool bShow)
    {
        EngineSet(mount, "Drawing2D_ShowSingleBlockTolArrow:" + bBaseBlock, bShow);
    }

    internal static void CDSMEMountSimul_ShowSingleBlockTolArrowByDistance(int mount, bool bBaseBlock, bool bShow, float fDistanceLimit)
    {
        EngineSet(mount, "Drawing2D_ShowSingleBlockTolArrow:" + bBaseBlock, bShow);
        EngineSet(mount, "Drawing2D_ShowSingleBlockTolArrowByDistance:" + bBaseBlock, fDistanceLimit);
    }

    internal static void CDSMEMountSimul_ShowSingleBlockTolArrowByReview(int mount, int reviewID, int linkReviewID, bool bShow)
    {
        EngineSet(mount, "Drawing2D_ShowSingleBlockTolArrowByReview:" + reviewID + ":" + linkReviewID, bShow);
    }

    /// <summary>A new id for a section result, or for a point made from the review's design or CP data.</summary>
    private static int D2DNewId(long handle, string what, int reviewID)
    {
        Drawing2DState d = D2D(handle);
        if (d == null) return -1;
        int id = d.NextId++;
        d.E.Set("Drawing2D_MountSimul:" + id, what + ":" + reviewID);
        return id;
    }

    internal static int Drawing2D_AddMountSimulSectionResult(int core) { return D2DNewId(core, "SectionResult", 0); }

    internal static int CDSMEMountSimul_AddMeasurePtFromDesignPt(int mount, int nReviewID) { return D2DNewId(mount, "MeasurePtFromDesignPt", nReviewID); }

    internal static int CDSMEMountSimul_AddCopyPointFromCPData(int mount, int nReviewID, int index) { return D2DNewId(mount, "CopyPointFromCPData", nReviewID); }

    // Export: DXF/DWG can't be produced here, so the file holds the objects as plain text lines.
    internal static bool JalreRexCtrl_CanExportDWG(JalreRexCtrl* ctrl) { return Engine(ctrl) != null; }

    internal static void Drawing2D_ExportToDWG(int core, char* path, int version)
    {
        Drawing2DState d = D2D(core);
        string file = EngineString(path);
        if (d == null || string.IsNullOrEmpty(file)) return;
        StringBuilder text = new StringBuilder();
        text.AppendLine("; JalreRex engine stand-in 2D export (DWG " + (OPENGL_EXPORT2D_DWG_VERSION)version
            + " asked). A stand-in cannot write DXF/DWG: the 2D objects are plain text lines.");
        for (int i = 0; i < d.Canvases.Count; i++) text.AppendLine("CANVAS " + i + " " + d.Canvases[i][0] + " " + d.Canvases[i][1]);
        foreach (KeyValuePair<int, string> t in d.Titles) text.AppendLine("TITLE " + t.Key + " " + t.Value);
        foreach (int at in d.Objects)
        {
            CD2DWnd_Objects* o = (CD2DWnd_Objects*)at;
            text.AppendLine(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "OBJECT {0} type={1} parent={2} canvas={3} rect={4},{5},{6},{7} shown={8} text={9}", o->m_ID, o->m_nObjectType,
                o->m_nParentID, o->m_nCanvas, o->m_fLeft, o->m_fTop, o->m_fRight, o->m_fBottom, o->m_bShow, Drawing2DState.Title(o)));
        }
        File.WriteAllText(file, text.ToString(), Encoding.UTF8);
    }

    // The 2D window's input.
    internal static void Drawing2D_OnLButtonDown(int window, int x, int y)
    {
        Drawing2DState d = D2D(window);
        if (d == null) return;
        d.LDown = true;
        d.Moved = false;
        d.DownX = d.LastX = x;
        d.DownY = d.LastY = y;
        if (d.Mode != 0) return;
        int index = d.Pick(x, y);
        if (index < 0 || d.At(index)->m_bSelected == 0)
        {
            if (!d.CtrlKey) Drawing2D_SelectAllObjectBy2DView(window, true, false);
            if (!d.CtrlKey) Drawing2D_SelectAllObjectBy2DView(window, false, false);
            if (index < 0) d.CurrentWork = 0;
            d.Select(index, true);
        }
        d.Dragged = index;
    }

    /// <summary>Drags the selected objects when the press was on one of them.</summary>
    internal static void Drawing2D_OnMouseMove(int window, int x, int y)
    {
        Drawing2DState d = D2D(window);
        if (d == null) return;
        if (d.MDown)
        {
            d.PanX += x - d.LastX;
            d.PanY += y - d.LastY;
        }
        else if (d.LDown && d.Mode == 0 && d.Dragged >= 0 && (x != d.LastX || y != d.LastY))
        {
            if (!d.Moved) d.Checkpoint();
            d.Moved = true;
            float dx = (x - d.LastX) / d.Zoom, dy = (y - d.LastY) / d.Zoom;
            foreach (int at in d.Objects)
            {
                CD2DWnd_Objects* o = (CD2DWnd_Objects*)at;
                if (o->m_bSelected == 0) continue;
                o->m_fLeft += dx; o->m_fRight += dx; o->m_fTop += dy; o->m_fBottom += dy;
            }
        }
        d.LastX = x;
        d.LastY = y;
    }

    /// <summary>Ends a drag, or the create mode's click: a new object from the press to here, or, in the
    /// delete (4006) and pick modes (10001-10003, 10008, 10009), the object under the point.</summary>
    internal static void Drawing2D_OnLButtonUp(int window, int x, int y)
    {
        Drawing2DState d = D2D(window);
        if (d == null || !d.LDown) return;
        d.LDown = false;
        int mode = d.Mode;
        if (mode == 0) return;
        if (mode == 4006 || mode >= 10001 && mode <= 10003 || mode == 10008 || mode == 10009)
        {
            int index = d.Pick(x, y);
            if (index < 0) return;
            if (mode == 4006) { d.Delete(i => i == index); d.SetMode(0, null); return; }
            d.Select(index, true);
            d.At(index)->m_nWorkMode = mode;
            return;
        }
        string file = d.ModeFile;
        d.SetMode(0, null);
        d.Create(mode, file, (d.DownX - d.PanX) / d.Zoom, (d.DownY - d.PanY) / d.Zoom, (x - d.PanX) / d.Zoom, (y - d.PanY) / d.Zoom);
    }

    /// <summary>A double click on an object hands its text to the host to edit.</summary>
    internal static void Drawing2D_OnLButtonDblClk(int window, int x, int y)
    {
        Drawing2DState d = D2D(window);
        CD2DWnd_Objects* o = d == null ? null : d.At(d.Pick(x, y));
        if (o == null) return;
        d.E.Notify(o->m_nObjectType == D2DTableType ? EngineEvent.Drawing2DChangeTableText : EngineEvent.Drawing2DChangeText, Drawing2DState.Title(o));
    }

    /// <summary>Ends a create mode and asks for the context menu: kind 1 over an object (with its type), else 0.</summary>
    internal static void Drawing2D_OnRButtonDown(int window, int x, int y)
    {
        Drawing2DState d = D2D(window);
        if (d == null) return;
        d.SetMode(0, null);
        CD2DWnd_Objects* o = d.At(d.Pick(x, y));
        d.E.Notify(EngineEvent.Drawing2DContextMenu, x, y, o == null ? 0 : 1, o == null ? 0 : o->m_nObjectType);
    }

    internal static void Drawing2D_OnMButtonDown(int window, int x, int y)
    {
        Drawing2DState d = D2D(window);
        if (d == null) return;
        d.MDown = true;
        d.LastX = x;
        d.LastY = y;
    }

    internal static void Drawing2D_OnMButtonUp(int window, int x, int y)
    {
        Drawing2DState d = D2D(window);
        if (d == null) return;
        Drawing2D_OnMouseMove(window, x, y);
        d.MDown = false;
    }

    /// <summary>Zooms by 1.1 a notch about the pointer.</summary>
    internal static void Drawing2D_OnMouseWheel(int window, short zDelta, int x, int y)
    {
        Drawing2DState d = D2D(window);
        if (d == null) return;
        float factor = (float)Math.Pow(1.1, zDelta / 120.0);
        d.PanX = x - (x - d.PanX) * factor;
        d.PanY = y - (y - d.PanY) * factor;
        d.Zoom *= factor;
    }

    /// <summary>Delete removes the selection, Escape ends a create mode, Ctrl+Z / Ctrl+Y undo / redo.</summary>
    internal static void Drawing2D_OnKeyDown(int window, int key)
    {
        Drawing2DState d = D2D(window);
        if (d == null) return;
        if (key == VK_CONTROL) d.CtrlKey = true;
        else if (key == 0x2E) Drawing2D_DeleteSelectedObjectBy2DView(window);
        else if (key == 0x1B) d.SetMode(0, null);
        else if (d.CtrlKey && (key == 'Z' || key == 'Y')) d.Undo(key == 'Z');
    }

    internal static void Drawing2D_OnKeyUp(int window, int key)
    {
        Drawing2DState d = D2D(window);
        if (d != null && key == VK_CONTROL) d.CtrlKey = false;
    }
}
