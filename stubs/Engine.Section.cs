// Stands in for the native engine's section functions (SECTION_*: section planes and boxes, their
// view options) and selection-box functions (SELECTIONBOX_*). Sections notify SectionUpdate with
// type 0 added, 1 deleted, 2 moved or turned; selection boxes notify SelectionBox with event 0
// added, 1 selected, 2 cleared.
using System;
using System.Collections.Generic;
using System.Linq;

internal unsafe partial class Module1
{
    internal sealed class SectionPlane
    {
        internal bool Visible = true;
        internal int ClipMode, Direction;
        internal float[] Rate = { 0.5f, 0.5f, 0.5f }, Center = new float[3];
        internal readonly List<int> Comments = new List<int>();
    }

    internal sealed class SectionItem
    {
        internal int Id;
        internal bool Part;
        internal float Margin;
        internal readonly List<SectionPlane> Planes = new List<SectionPlane>();
    }

    internal sealed class SelectionBoxItem
    {
        internal int Id, Kind, FontSize = 12;
        internal bool Visible = true, LabelVisible = true, LabelEnabled = true;
    }

    internal sealed unsafe partial class EngineState
    {
        internal readonly List<SectionItem> Sections = new List<SectionItem>();
        internal int SectionNextId = 1, SectionSelected = -1, SectionSelectedSub = -1;
        internal readonly List<SelectionBoxItem> SelectionBoxes = new List<SelectionBoxItem>();
        internal int SelectionBoxNextId = 1, SelectionBoxFocused = -1;

        /// <summary>A box drawn with the mouse selection mode: the input route calls this.</summary>
        internal int SelectionBoxAdd(int kind)
        {
            SelectionBoxItem box = new SelectionBoxItem { Id = SelectionBoxNextId++, Kind = kind };
            SelectionBoxes.Add(box);
            Notify(EngineEvent.SelectionBox, box.Id, kind, 0);
            return box.Id;
        }
    }

    // Sections ----------------------------------------------------------------------------------

    private static unsafe int SectionAdd(void* handle, bool part, float margin, int planes, Action<int, SectionPlane> setup)
    {
        EngineState e = Engine(handle);
        if (e == null) return -1;
        SectionItem s = new SectionItem { Id = e.SectionNextId++, Part = part, Margin = margin };
        for (int i = 0; i < planes; i++)
        {
            SectionPlane p = new SectionPlane();
            setup(i, p);
            s.Planes.Add(p);
        }
        e.Sections.Add(s);
        e.Notify(EngineEvent.SectionUpdate, s.Id, 0, -1);
        return s.Id;
    }

    /// <summary>The planes of section id: subID -1 is all of them.</summary>
    private static unsafe List<SectionPlane> SectionPlanes(long handle, int id, int subID)
    {
        EngineState e = Engine(handle);
        SectionItem s = e == null ? null : e.Sections.FirstOrDefault(x => x.Id == id);
        if (s == null) return new List<SectionPlane>();
        if (subID == -1) return s.Planes;
        return subID >= 0 && subID < s.Planes.Count ? new List<SectionPlane> { s.Planes[subID] } : new List<SectionPlane>();
    }

    private static unsafe void SectionChange(long handle, int id, int subID, Action<SectionPlane> change)
    {
        List<SectionPlane> planes = SectionPlanes(handle, id, subID);
        planes.ForEach(change);
        if (planes.Count > 0) Engine(handle).Notify(EngineEvent.SectionUpdate, id, 2, subID);
    }

    /// <summary>SECTION_Add: one plane facing direction.</summary>
    internal static unsafe int Section_Add(JalreRexCtrl* ctrl, bool partSection, int direction)
    {
        return SectionAdd(ctrl, partSection, 0f, 1, (i, p) => p.Direction = direction);
    }

    /// <summary>SECTION_AddBox: six planes, plane k on axis k / 2 at its low (even k) or high end,
    /// facing direction k.</summary>
    internal static unsafe int Section_AddBox(JalreRexCtrl* ctrl, bool partSection, float margin)
    {
        return SectionAdd(ctrl, partSection, margin, 6, (i, p) => { p.Direction = i; p.Rate[i / 2] = i % 2; });
    }

    /// <summary>SECTION_AddInBox: the six box planes, or three planes through the centre (one per axis).</summary>
    internal static unsafe int Section_AddInBox(JalreRexCtrl* ctrl, bool plane6)
    {
        if (plane6) return Section_AddBox(ctrl, false, 0f);
        return SectionAdd(ctrl, false, 0f, 3, (i, p) => p.Direction = 2 * i);
    }

    /// <summary>SECTION_Select.</summary>
    internal static unsafe void Section_Select(JalreRexCtrl* ctrl, int id, int subID)
    {
        EngineState e = Engine(ctrl);
        if (e == null || !e.Sections.Any(s => s.Id == id)) return;
        e.SectionSelected = id;
        e.SectionSelectedSub = subID;
    }

    /// <summary>SECTION_Delete.</summary>
    internal static unsafe void Section_Delete(JalreRexCtrl* ctrl, int id)
    {
        EngineState e = Engine(ctrl);
        if (e == null || e.Sections.RemoveAll(s => s.Id == id) == 0) return;
        if (e.SectionSelected == id) e.SectionSelected = -1;
        e.Notify(EngineEvent.SectionUpdate, id, 1, -1);
    }

    /// <summary>SECTION_DeleteAll.</summary>
    internal static unsafe void Section_DeleteAll(JalreRexCtrl* ctrl)
    {
        EngineState e = Engine(ctrl);
        if (e == null) return;
        foreach (int id in e.Sections.Select(s => s.Id).ToList()) Section_Delete(ctrl, id);
    }

    /// <summary>SECTION_GetIDs.</summary>
    internal static unsafe int[] Section_GetIDs(JalreRexCtrl* ctrl)
    {
        EngineState e = Engine(ctrl);
        return e == null ? new int[0] : e.Sections.Select(s => s.Id).ToArray();
    }

    /// <summary>SECTION_Show: returns how many planes it set.</summary>
    internal static unsafe int Section_Show(JalreRexCtrl* ctrl, int id, int subID, bool visibility)
    {
        List<SectionPlane> planes = SectionPlanes((long)ctrl, id, subID);
        planes.ForEach(p => p.Visible = visibility);
        return planes.Count;
    }

    /// <summary>SECTION_SetClipMode: false when there is no such plane.</summary>
    internal static unsafe bool Section_SetClipMode(JalreRexCtrl* ctrl, int id, int subID, int clipmode)
    {
        List<SectionPlane> planes = SectionPlanes((long)ctrl, id, subID);
        planes.ForEach(p => p.ClipMode = clipmode);
        return planes.Count > 0;
    }

    /// <summary>SECTION_SetDirection.</summary>
    internal static unsafe void Section_SetDirection(JalreRexCtrl* ctrl, int id, int subID, int direction)
    {
        SectionChange((long)ctrl, id, subID, p => p.Direction = direction);
    }

    /// <summary>SECTION_GetDirection: -1 when there is no such plane.</summary>
    internal static unsafe int Section_GetDirection(JalreRexCtrl* ctrl, int id, int subID)
    {
        SectionPlane p = SectionPlanes((long)ctrl, id, subID).FirstOrDefault();
        return p == null ? -1 : p.Direction;
    }

    /// <summary>SECTION_ShowHandle: the handle of each type is shown or hidden.</summary>
    internal static unsafe void Section_ShowHandle(JalreRexCtrl* ctrl, bool enable, int type)
    {
        EngineState e = Engine(ctrl);
        if (e != null) e.Set("SECTION_ShowHandle" + type, enable);
    }

    /// <summary>SECTION_Align: turns the plane to face the axis direction type.</summary>
    internal static unsafe void Section_Align(JalreRexCtrl* ctrl, int id, int subID, int type)
    {
        SectionChange((long)ctrl, id, subID, p => p.Direction = type);
    }

    /// <summary>SECTION_SetCenterPosition.</summary>
    internal static unsafe void Section_SetCenterPosition(int document, int id, int subId, float x, float y, float z)
    {
        SectionChange(document, id, subId, p => p.Center = new[] { x, y, z });
    }

    /// <summary>SECTION_GetAxisRatePosition: 0 at the low end of the model box on that axis, 1 at the high end.</summary>
    internal static unsafe float Section_GetAxisRatePosition(int document, int id, int subId, int axis)
    {
        SectionPlane p = SectionPlanes(document, id, subId).FirstOrDefault();
        return p == null || axis < 0 || axis > 2 ? 0f : p.Rate[axis];
    }

    /// <summary>SECTION_SetMultiSectionListAxisRatePosition.</summary>
    internal static unsafe void Section_SetMultiSectionListAxisRatePosition(int document, int id, int subID, int axisIndex, float position)
    {
        if (axisIndex >= 0 && axisIndex <= 2) SectionChange(document, id, subID, p => p.Rate[axisIndex] = position);
    }

    /// <summary>SECTION_GetIndex: the place of id in the section list, or -1.</summary>
    internal static unsafe int Section_GetIndex(int sections, int id, bool unused)
    {
        EngineState e = Engine(sections);
        return e == null ? -1 : e.Sections.FindIndex(s => s.Id == id);
    }

    /// <summary>SECTION_EnableRotatePlane: the flags say which planes (xy, yz, zx) may NOT be turned.</summary>
    internal static unsafe void Section_DisableRotatePlane(int document, bool disableXY, bool disableYZ, bool disableZX)
    {
        EngineState e = Engine(document);
        if (e == null) return;
        e.Set("SECTION_RotatePlaneDisabledXY", disableXY);
        e.Set("SECTION_RotatePlaneDisabledYZ", disableYZ);
        e.Set("SECTION_RotatePlaneDisabledZX", disableZX);
    }

    /// <summary>SECTION_COMMENTS_Count.</summary>
    internal static unsafe int Section_Comments_Count(int document, int id, int subID)
    {
        return SectionPlanes(document, id, subID).Sum(p => p.Comments.Count);
    }

    /// <summary>SECTION_COMMENTS_Delete.</summary>
    internal static unsafe void Section_Comments_Delete(int document, int id, int subID, int commentsId)
    {
        SectionPlanes(document, id, subID).ForEach(p => p.Comments.Remove(commentsId));
    }

    /// <summary>SECTION_COMMENTS_Clear.</summary>
    internal static unsafe void Section_Comments_Clear(int document, int id, int subID)
    {
        SectionPlanes(document, id, subID).ForEach(p => p.Comments.Clear());
    }


    internal static unsafe void View_SetSectionMoveFrameGrid(CRMViewerCtrl* view, bool b) { EngineSet(view, "SECTION_MoveFrameGrid", b); }
    internal static unsafe bool View_GetSectionShowSectionLine(CRMViewerCtrl* view) { return EngineGet(view, "SECTION_ShowSectionLine", true); }
    internal static unsafe void View_SetSectionShowSectionLine(CRMViewerCtrl* view, bool b) { EngineSet(view, "SECTION_ShowSectionLine", b); }
    internal static unsafe bool View_GetSectionShowSectionPlane(CRMViewerCtrl* view) { return EngineGet(view, "SECTION_ShowSectionPlane", true); }
    internal static unsafe void View_SetSectionShowSectionPlane(CRMViewerCtrl* view, bool b) { EngineSet(view, "SECTION_ShowSectionPlane", b); }
    internal static unsafe bool View_GetSectionShowSectionFillPlane(CRMViewerCtrl* view) { return EngineGet(view, "SECTION_ShowSectionFillPlane", false); }
    internal static unsafe void View_SetSectionShowSectionFillPlane(CRMViewerCtrl* view, bool b) { EngineSet(view, "SECTION_ShowSectionFillPlane", b); }
    internal static unsafe bool View_GetSectionShowSectionFillPlaneColor(CRMViewerCtrl* view) { return EngineGet(view, "SECTION_ShowSectionFillPlaneColor", false); }
    internal static unsafe void View_SetSectionShowSectionFillPlaneColor(CRMViewerCtrl* view, bool b) { EngineSet(view, "SECTION_ShowSectionFillPlaneColor", b); }

    /// <summary>The section line colour as a COLORREF (0x00BBGGRR): red.</summary>
    internal static unsafe uint View_GetSectionLineColor(CRMViewerCtrl* view) { return EngineGet(view, "SECTION_SectionLineColor", 0x000000FFu); }

    internal static unsafe void View_SetSectionPlaneRotateFixByAxis(CRMViewerCtrl* view, bool xy, bool yz, bool zx)
    {
        EngineSet(view, "SECTION_SectionPlaneRotateFixByAxisXY", xy);
        EngineSet(view, "SECTION_SectionPlaneRotateFixByAxisYZ", yz);
        EngineSet(view, "SECTION_SectionPlaneRotateFixByAxisZX", zx);
    }

    // Selection boxes: kind is a bit mask of box kinds --------------------------------------------

    private static unsafe List<SelectionBoxItem> SelectionBoxes(int document, int id, uint kind)
    {
        EngineState e = Engine(document);
        if (e == null) return new List<SelectionBoxItem>();
        return e.SelectionBoxes.Where(b => id == -1 ? (b.Kind & kind) != 0 : b.Id == id).ToList();
    }

    private static unsafe SelectionBoxItem SelectionBox(int document, int id)
    {
        return SelectionBoxes(document, id, 0).FirstOrDefault();
    }

    /// <summary>SELECTIONBOX_Clear: removes the boxes of these kinds.</summary>
    internal static unsafe void SelectionBox_Clear(int document, uint kind)
    {
        EngineState e = Engine(document);
        foreach (SelectionBoxItem b in SelectionBoxes(document, -1, kind))
        {
            e.SelectionBoxes.Remove(b);
            if (e.SelectionBoxFocused == b.Id) e.SelectionBoxFocused = -1;
            e.Notify(EngineEvent.SelectionBox, b.Id, b.Kind, 2);
        }
    }

    /// <summary>SELECTIONBOX_Select and SELECTIONBOX_Focus.</summary>
    internal static unsafe void SelectionBox_Focus(int document, int id)
    {
        SelectionBoxItem b = SelectionBox(document, id);
        if (b == null) return;
        EngineState e = Engine(document);
        e.SelectionBoxFocused = id;
        e.Notify(EngineEvent.SelectionBox, id, b.Kind, 1);
    }

    /// <summary>SELECTIONBOX_Show: shows or hides the boxes of these kinds.</summary>
    internal static unsafe void SelectionBox_Show(int document, bool visible, uint kind)
    {
        SelectionBoxes(document, -1, kind).ForEach(b => b.Visible = visible);
    }

    internal static unsafe bool SelectionBox_GetVisibleStatus(int document, int id)
    {
        SelectionBoxItem b = SelectionBox(document, id);
        return b != null && b.Visible;
    }

    /// <summary>SELECTIONBOX_GetFocusedItem: the focused box if it is of these kinds, else -1.</summary>
    internal static unsafe int SelectionBox_GetFocusedItem(int document, uint kind)
    {
        EngineState e = Engine(document);
        SelectionBoxItem b = e == null ? null : SelectionBox(document, e.SelectionBoxFocused);
        return b != null && (b.Kind & kind) != 0 ? b.Id : -1;
    }

    internal static unsafe int SelectionBox_GetFontSize(int document, int id)
    {
        SelectionBoxItem b = SelectionBox(document, id);
        return b == null ? 0 : b.FontSize;
    }

    /// <summary>The setters below change box id, or every box of these kinds when id is -1.</summary>
    internal static unsafe void SelectionBox_SetFontSize(int document, int id, int size, uint kind)
    {
        SelectionBoxes(document, id, kind).ForEach(b => b.FontSize = size);
    }

    internal static unsafe void SelectionBox_ShowLabel(int document, int id, bool visible, uint kind)
    {
        SelectionBoxes(document, id, kind).ForEach(b => b.LabelVisible = visible);
    }

    internal static unsafe bool SelectionBox_GetLabelVisible(int document, int id)
    {
        SelectionBoxItem b = SelectionBox(document, id);
        return b != null && b.LabelVisible;
    }

    internal static unsafe void SelectionBox_EnableLabel(int document, int id, bool enable, uint kind)
    {
        SelectionBoxes(document, id, kind).ForEach(b => b.LabelEnabled = enable);
    }

    internal static unsafe bool SelectionBox_GetLabelEnabled(int document, int id)
    {
        SelectionBoxItem b = SelectionBox(document, id);
        return b != null && b.LabelEnabled;
    }

    /// <summary>SELECTIONBOX_SetResizeControl: the axes along which a box may be resized.</summary>
    internal static unsafe void SelectionBox_SetResizeControl(int document, bool xAxis, bool yAxis, bool zAxis)
    {
        EngineState e = Engine(document);
        if (e == null) return;
        e.Set("SELECTIONBOX_ResizeX", xAxis);
        e.Set("SELECTIONBOX_ResizeY", yAxis);
        e.Set("SELECTIONBOX_ResizeZ", zAxis);
    }

    internal static unsafe bool SelectionBox_IsEnableMouseSelectionMode(int document)
    {
        EngineState e = Engine(document);
        return e != null && e.Get("SELECTIONBOX_EnableMouseSelectionMode", false);
    }

    internal static unsafe void SelectionBox_SetEnableMouseSelectionMode(int document, bool b)
    {
        EngineState e = Engine(document);
        if (e != null) e.Set("SELECTIONBOX_EnableMouseSelectionMode", b);
    }

    internal static unsafe bool SelectionBox_IsEnableMouseMultiSelectionMode(int document)
    {
        EngineState e = Engine(document);
        return e != null && e.Get("SELECTIONBOX_EnableMouseMultiSelectionMode", false);
    }

    internal static unsafe void SelectionBox_SetEnableMouseMultiSelectionMode(int document, bool b)
    {
        EngineState e = Engine(document);
        if (e != null) e.Set("SELECTIONBOX_EnableMouseMultiSelectionMode", b);
    }
}
