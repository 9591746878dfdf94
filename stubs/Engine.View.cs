// Stand-in for the native engine's view functions: camera, render mode and options, presets and
// navigation, mini view, background rendering, ghost and x-ray, crop blur, edges, wire box, marine
// axis, mold lines, model comparison, the avatar, and the cursor (LoadCursorW/SetCursor: there is no
// user32 here, so the current cursor is kept as state). It does not render: a render request counts
// a frame unless redraw is suspended.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal sealed unsafe partial class EngineState
    {
        /// <summary>Frames the view was asked to draw, and whether redraw is suspended.</summary>
        internal int ViewFrames, ViewMiniFrames;
        internal bool ViewRedrawSuspended;
        /// <summary>Camera: eye direction (target to eye), up vector, zoom.</summary>
        internal double[] ViewCamera = { 0.57735, -0.57735, 0.57735, 0, 0, 1, 1 };
        /// <summary>Avatar: x, y, z, heading, view v-angle, view h-angle (degrees), camera distance.</summary>
        internal float[] ViewAvatar = { 0, 0, 0, 0, 0, 0, 3000 };
        /// <summary>Mini view drag: button (0 none, 1 left, 2 middle), last x, y, rotation x, y, pan x, y, zoom.</summary>
        internal float[] ViewMini = { 0, 0, 0, 0, 0, 0, 0, 1 };
        internal readonly HashSet<int> ViewXrayItems = new HashSet<int>();
        internal readonly HashSet<int> ViewVertexColorBodies = new HashSet<int>();
        internal readonly HashSet<int> ViewAvatarEquipment = new HashSet<int>();
        /// <summary>Mold line segments shown or hidden, by node id (high half) and order (low half).</summary>
        internal readonly Dictionary<long, bool> ViewMoldSegments = new Dictionary<long, bool>();
    }



    private static void ViewFrame(EngineState e)
    {
        if (e != null && !e.ViewRedrawSuspended) e.ViewFrames++;
    }

    // ---- rendering, refresh, render modes and presets ----
    internal static unsafe void JalreRexCtrl_Render(JalreRexCtrl* ctrl) { ViewFrame(Engine(ctrl)); }
    internal static unsafe void Ctrl_Render(JalreRexCtrl* ctrl) { ViewFrame(Engine(ctrl)); }

    internal static unsafe void RequestRedraw(JalreRexCtrl* ctrl)
    {
        EngineState e = Engine(ctrl);
        if (e == null) return;
        e.ViewRedrawSuspended = false;
        ViewFrame(e);
    }

    internal static void SuspendRedraw(int core)
    {
        EngineState e = Engine(core);
        if (e != null) e.ViewRedrawSuspended = true;
    }

    /// <summary>Resets the render state object (core + 849752); counts the resets.</summary>
    internal static void ResetRenderState(int state)
    {
        EngineSet(state, "VIEW_RenderStateResets", EngineGet(state, "VIEW_RenderStateResets", 0) + 1);
    }

    internal static void PrepareRenderModeChange(int core) { ResetRenderState(core); }
    internal static void ApplyRenderMode0(int core) { EngineSet(core, "VIEW_RenderMode", 0); }
    internal static void ApplyRenderMode1(int core) { EngineSet(core, "VIEW_RenderMode", 1); }
    internal static void ApplyRenderMode2(int core) { EngineSet(core, "VIEW_RenderMode", 2); }
    internal static void ApplyRenderMode3(int core) { EngineSet(core, "VIEW_RenderMode", 3); }
    internal static void ApplyRenderMode4(int core) { EngineSet(core, "VIEW_RenderMode", 4); }
    internal static void ApplyRenderModeVariant(int core, bool second) { EngineSet(core, "VIEW_RenderMode", second ? 6 : 5); }

    internal static void ApplyInterfaceRenderOptions(int core, bool phongShading, bool environmentLight, bool floorShadow,
        bool planeReflection, bool shadingEffect, bool silhouetteEdge, bool realtimeShadow, bool faxx)
    {
        EngineSet(core, "VIEW_ShaderEffect", new[] { phongShading, environmentLight, floorShadow, planeReflection, shadingEffect, silhouetteEdge, realtimeShadow, faxx });
    }

    internal static unsafe bool IsViewPresetSupported(JalreRexCtrl* ctrl) { return Engine(ctrl) != null; }
    /// <summary>Preset n is navigation (scene) mode n: normal, space walk, fly, avatar, shop.</summary>
    internal static void ApplyViewPreset0(int core) { EngineSet(core, "VIEW_SceneMode", 0); }
    internal static void ApplyViewPreset1(int core) { EngineSet(core, "VIEW_SceneMode", 1); }
    internal static void ApplyViewPreset2(int core) { EngineSet(core, "VIEW_SceneMode", 2); }
    internal static void ApplyViewPreset3(int core) { EngineSet(core, "VIEW_SceneMode", 3); }
    internal static void ApplyViewPreset4(int core) { EngineSet(core, "VIEW_SceneMode", 4); }
    internal static void SetViewOption(int core, bool on) { EngineSet(core, "VIEW_PresetViewOption", on); }
    internal static void SetPresetLayerEnabled(int core, bool on) { EngineSet(core, "VIEW_PresetLayerEnabled", on); }
    internal static void SetPresetFlag(int core, bool on) { EngineSet(core, "VIEW_PresetFlag", on); }

    internal static void SetPresetItem(int core, int item, bool on)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        bool[] items = e.Get<bool[]>("VIEW_PresetItems", null);
        if (items == null) { items = new bool[24]; for (int i = 0; i < 24; i++) items[i] = true; e.Set("VIEW_PresetItems", items); }
        if (item >= 0 && item < items.Length) items[item] = on;
    }

    internal static CCad3DInterface2.SCENE_MODE COpenGLViewer_GetSceneMode(int core)
    {
        return (CCad3DInterface2.SCENE_MODE)EngineGet(core, "VIEW_SceneMode", 0);
    }

    internal static int COpenGLViewer_GetNavigationMode(int core) { return EngineGet(core, "VIEW_SceneMode", 0); }

    // ---- camera ----
    private static unsafe void ViewLook(EngineState e, double dx, double dy, double dz, double ux, double uy, double uz)
    {
        if (e == null) return;
        double d = Math.Sqrt(dx * dx + dy * dy + dz * dz), u = Math.Sqrt(ux * ux + uy * uy + uz * uz);
        double[] c = e.ViewCamera;
        c[0] = dx / d; c[1] = dy / d; c[2] = dz / d; c[3] = ux / u; c[4] = uy / u; c[5] = uz / u;
        e.Notify(EngineEvent.CameraStateChanged);
    }

    private static void ViewLook(EngineState e, double dx, double dy, double dz)
    {
        if (dx == 0 && dy == 0) ViewLook(e, dx, dy, dz, 0, 1, 0);
        else ViewLook(e, dx, dy, dz, 0, 0, 1);
    }

    /// <summary>Turns the camera's direction and up vectors by deg degrees about the axis (Rodrigues).</summary>
    private static void ViewTurn(double[] c, double ax, double ay, double az, double deg)
    {
        double n = Math.Sqrt(ax * ax + ay * ay + az * az);
        if (n == 0 || deg == 0) return;
        ax /= n; ay /= n; az /= n;
        double t = deg * Math.PI / 180, cos = Math.Cos(t), sin = Math.Sin(t);
        for (int i = 0; i < 6; i += 3)
        {
            double x = c[i], y = c[i + 1], z = c[i + 2], dot = ax * x + ay * y + az * z;
            c[i] = x * cos + (ay * z - az * y) * sin + ax * dot * (1 - cos);
            c[i + 1] = y * cos + (az * x - ax * z) * sin + ay * dot * (1 - cos);
            c[i + 2] = z * cos + (ax * y - ay * x) * sin + az * dot * (1 - cos);
        }
    }

    /// <summary>Rotates about the world axes (screen false) or the screen's right, up and view axes.</summary>
    private static unsafe void ViewRotate(EngineState e, float x, float y, float z, bool screen)
    {
        if (e == null) return;
        double[] c = e.ViewCamera;
        if (!screen) { ViewTurn(c, 1, 0, 0, x); ViewTurn(c, 0, 1, 0, y); ViewTurn(c, 0, 0, 1, z); }
        else
        {
            // Screen right is up x direction.
            ViewTurn(c, c[4] * c[2] - c[5] * c[1], c[5] * c[0] - c[3] * c[2], c[3] * c[1] - c[4] * c[0], x);
            ViewTurn(c, c[3], c[4], c[5], y);
            ViewTurn(c, c[0], c[1], c[2], z);
        }
        e.Notify(EngineEvent.CameraStateChanged);
    }

    internal static void RotateView(int core, float x, float y, float z) { ViewRotate(Engine(core), x, y, z, false); }
    internal static unsafe void CCad3DInterface2_Rotate(CCad3DInterface2* cad, float x, float y, float z) { ViewRotate(Engine(cad), x, y, z, false); }
    internal static unsafe void JalreRexCtrl_Rotate(JalreRexCtrl* ctrl, float x, float y, float z) { ViewRotate(Engine(ctrl), x, y, z, false); }
    internal static unsafe void JalreRexCtrl_RotateByAxis(JalreRexCtrl* ctrl, float x, float y, float z, bool screen) { ViewRotate(Engine(ctrl), x, y, z, screen); }

    /// <summary>Moves the camera to one of the six faces (0 front .. 5 bottom), fits (6) or turns to the opposite side (7).</summary>
    internal static unsafe void JalreRexCtrl_MoveCamera(JalreRexCtrl* ctrl, int dir)
    {
        EngineState e = Engine(ctrl);
        if (e == null) return;
        double[] c = e.ViewCamera;
        switch (dir)
        {
            case 0: ViewLook(e, 0, -1, 0); break;
            case 1: ViewLook(e, 0, 1, 0); break;
            case 2: ViewLook(e, -1, 0, 0); break;
            case 3: ViewLook(e, 1, 0, 0); break;
            case 4: ViewLook(e, 0, 0, 1); break;
            case 5: ViewLook(e, 0, 0, -1); break;
            case 6: c[6] = 1; e.Notify(EngineEvent.CameraStateChanged); break;
            case 7: ViewLook(e, -c[0], -c[1], -c[2], c[3], c[4], c[5]); break;
        }
    }

    /// <summary>Isometric view: front or back, right or left, up or down.</summary>
    internal static unsafe void JalreRexCtrl_MoveCameraISO(JalreRexCtrl* ctrl, bool front, bool left, bool down)
    {
        ViewLook(Engine(ctrl), left ? -1 : 1, front ? -1 : 1, down ? -1 : 1, 0, 0, 1);
    }

    internal static unsafe void JalreRexCtrl_ResetView(JalreRexCtrl* ctrl)
    {
        EngineState e = Engine(ctrl);
        if (e == null) return;
        e.ViewCamera[6] = 1;
        e.Set("VIEW_PivotMode", 0);
        ViewLook(e, 1, -1, 1, 0, 0, 1);
    }

    /// <summary>Zooms to the box: the zoom grows by the window over the box (a 1000-pixel window when the size is not known).</summary>
    internal static unsafe void JalreRexCtrl_BoxZoom(JalreRexCtrl* ctrl, int x1, int y1, int x2, int y2)
    {
        EngineState e = Engine(ctrl);
        int w = Math.Abs(x2 - x1), h = Math.Abs(y2 - y1);
        if (e == null || w == 0 || h == 0) return;
        int[] fbo = e.Get("VIEW_BackgroundRenderingFBOSize", new[] { 1000, 1000 });
        e.ViewCamera[6] *= Math.Min((double)fbo[0] / w, (double)fbo[1] / h);
        e.Set("VIEW_BoxZoom", new[] { Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2) });
        e.Set("VIEW_CursorState", 2);
        e.Notify(EngineEvent.CameraStateChanged);
    }

    /// <summary>Pivot: 0 the model centre (reset), 1 the selected nodes' centre, 2 the custom selected nodes' centre.</summary>
    internal static void VIEW_CONTROL_ResetPivotPosition(int core) { EngineSet(core, "VIEW_PivotMode", 0); }
    internal static unsafe void JalreRexCtrl_SetPivotPosition(JalreRexCtrl* ctrl, int mode) { EngineSet(ctrl, "VIEW_PivotMode", mode); }
    internal static void VIEW_INERTIA_CancelInertiaMove(int inertia, bool render) { EngineSet(inertia, "VIEW_InertiaMoving", false); }
    internal static unsafe void JalreRexCtrl_SetGLFocus(JalreRexCtrl* ctrl) { EngineSet(ctrl, "VIEW_GLFocus", true); }

    // ---- shader effects, edges, crop blur, PMI ----
    internal static unsafe void JalreRexCtrl_ModelShaderEffect(JalreRexCtrl* ctrl, int type) { EngineSet(ctrl, "VIEW_ModelShaderEffect", type); }

    internal static unsafe void JalreRexCtrl_RenderShaderEffect(JalreRexCtrl* ctrl, bool environmentLight, bool floorShadow, bool planeReflection,
        bool ambientOcclusion, bool silhouetteEdge, bool realtimeShadow, bool faxx, bool cropBlur)
    {
        EngineSet(ctrl, "VIEW_RenderShaderEffect", new[] { environmentLight, floorShadow, planeReflection, ambientOcclusion, silhouetteEdge, realtimeShadow, faxx, cropBlur });
    }

    internal static unsafe void JalreRexCtrl_SetFadeoutRatioPreset(JalreRexCtrl* ctrl, int preset) { EngineSet(ctrl, "VIEW_FadeoutRatioPreset", preset); }
    internal static unsafe void JalreRexCtrl_SetSilhouetteEdgeWidth(JalreRexCtrl* ctrl, float width) { EngineSet(ctrl, "VIEW_SilhouetteEdgeWidth", width); }
    internal static unsafe float JalreRexCtrl_GetSilhouetteEdgeWidth(JalreRexCtrl* ctrl) { return EngineGet(ctrl, "VIEW_SilhouetteEdgeWidth", 1.5f); }

    internal static unsafe void JalreRexCtrl_SetUseNodeCustomSilhouetteEdgeColorClear(JalreRexCtrl* ctrl)
    {
        EngineState e = Engine(ctrl);
        if (e != null) e.Set("VIEW_NodeCustomSilhouetteEdgeColors", new Dictionary<int, uint>());
    }

    internal static unsafe void JalreRexCtrl_SetCropBlurBackgroundRatio(JalreRexCtrl* ctrl, float ratio) { EngineSet(ctrl, "VIEW_CropBlurBackgroundRatio", ratio); }
    internal static unsafe float JalreRexCtrl_GetCropBlurBackgroundRatio(JalreRexCtrl* ctrl) { return EngineGet(ctrl, "VIEW_CropBlurBackgroundRatio", 0.5f); }
    internal static unsafe void JalreRexCtrl_SetCropBlurArea(JalreRexCtrl* ctrl, float xMin, float yMin, float xMax, float yMax)
    {
        EngineSet(ctrl, "VIEW_CropBlurArea", new[] { xMin, yMin, xMax, yMax });
    }
    internal static unsafe void JalreRexCtrl_ReverseCropBlur(JalreRexCtrl* ctrl) { EngineSet(ctrl, "VIEW_CropBlurReversed", !EngineGet(ctrl, "VIEW_CropBlurReversed", false)); }

    internal static unsafe uint JalreRexCtrl_GetPMICustomColor(JalreRexCtrl* ctrl) { return EngineGet(ctrl, "PMI_CustomColor", 0xFFFF0000u); }

    // ---- cursor (user32 stand-ins: the current cursor is kept) ----
    /// <summary>The cursor that SetCursor last set on this thread (a LoadCursorW handle: the resource id); per thread, as a
    /// window's cursor is set by the thread that handles its messages.</summary>
    [ThreadStatic] internal static int ViewCursor;

    /// <summary>
    /// In user32, LoadCursorW loads the cursor resource and returns a cursor handle, or NULL when
    /// the resource is not found. This stub ignores hInstance, returns the id itself as the handle
    /// and never fails, so the value only has meaning to SetCursor and ViewCursor here.
    /// </summary>
    internal static int LoadCursorW(int hInstance, int id) { return id; }

    /// <summary>
    /// In user32, SetCursor changes the cursor shape shown on screen (NULL hides it) and returns
    /// the previous cursor handle, or NULL if there was none. This stub shows nothing: it only
    /// stores the value in the per-thread ViewCursor and returns the value stored before, which is
    /// 0 on a thread's first call.
    /// </summary>
    internal static int SetCursor(int cursor)
    {
        int previous = ViewCursor;
        ViewCursor = cursor;
        return previous;
    }

    /// <summary>1 normal (hand), 2 zoom, 3 select all, 4 select part, 5 good/bad.</summary>
    internal static unsafe int JalreRexCtrl_GetCursorState(JalreRexCtrl* ctrl) { return EngineGet(ctrl, "VIEW_CursorState", 1); }

    internal static unsafe void JalreRexCtrl_SetMouseSelectMode(JalreRexCtrl* ctrl) { EngineSet(ctrl, "VIEW_CursorState", 3); }

    internal static unsafe void JalreRexCtrl_SetSelectionTopology(JalreRexCtrl* ctrl, int topology)
    {
        EngineSet(ctrl, "VIEW_SelectionTopology", topology);
        EngineSet(ctrl, "VIEW_CursorState", topology == 0 ? 3 : 4);
    }

    // ---- background rendering, ghost, wire box, selected node edge, marine axis, x-ray ----
    internal static void VIEW_CONTROL_BeginBackgroundRenderingMode(int core) { EngineSet(core, "VIEW_BackgroundRenderingMode", true); }
    internal static void VIEW_CONTROL_EndBackgroundRenderingMode(int core, bool render) { EngineSet(core, "VIEW_BackgroundRenderingMode", false); }
    internal static void VIEW_CONTROL_SetBackgroundRenderingModeFBOSize(int core, int width, int height)
    {
        EngineSet(core, "VIEW_BackgroundRenderingFBOSize", new[] { width, height });
    }
    internal static unsafe bool View_GetBackgroundRenderingMode(CRMViewerCtrl* view) { return EngineGet(view, "VIEW_BackgroundRenderingMode", false); }

    /// <summary>Ghost view toggles: this says whether the next state is on.</summary>
    internal static bool VIEW_CONTROL_GhostView(int core) { return Engine(core) != null && !EngineGet(core, "VIEW_Ghost", false); }
    internal static void VIEW_CONTROL_EnableGhostView(int core) { EngineSet(core, "VIEW_Ghost", true); }
    internal static void VIEW_CONTROL_DisableGhostView(int core) { EngineSet(core, "VIEW_Ghost", false); }

    internal static void VIEW_CONTROL_UseWireBoxRenderMode(int core, bool use) { EngineSet(core, "VIEW_UseWireBoxRenderMode", use); }
    internal static bool VIEW_CONTROL_IsUseWireBoxRenderMode(int core) { return EngineGet(core, "VIEW_UseWireBoxRenderMode", false); }
    internal static void VIEW_CONTROL_SetWireBoxRenderModeLineWidth(int core, float width) { EngineSet(core, "VIEW_WireBoxRenderModeLineWidth", width); }
    internal static float VIEW_CONTROL_GetWireBoxRenderModeLineWidth(int core) { return EngineGet(core, "VIEW_WireBoxRenderModeLineWidth", 1f); }

    internal static void VIEW_SELECTEDNODEEDGE_SetSelectedNodeEdgeEnable(int core) { EngineSet(core, "VIEW_ShowSelectedNodeEdge", true); }
    internal static void VIEW_SELECTEDNODEEDGE_SetSelectedNodeEdgeDisable(int core) { EngineSet(core, "VIEW_ShowSelectedNodeEdge", false); }

    internal static void VIEW_MARINE_AXIS_SetAxisPos(int core, float x, float y) { EngineSet(core, "VIEW_MARINE_AXIS_Pos", new[] { x, y }); }
    internal static void VIEW_MARINE_AXIS_SetAxisLength(int core, float length) { EngineSet(core, "VIEW_MARINE_AXIS_Length", length); }
    internal static void VIEW_MARINE_AXIS_SetAxisFontSize(int core, int kind) { EngineSet(core, "VIEW_MARINE_AXIS_FontSize", kind); }
    internal static int VIEW_MARINE_AXIS_GetAxisFontSize(int core) { return EngineGet(core, "VIEW_MARINE_AXIS_FontSize", 0); }

    internal static void COpenGLViewer_SetXrayItem(int core, int index, bool selected)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        if (selected) e.ViewXrayItems.Add(index); else e.ViewXrayItems.Remove(index);
    }

    internal static void COpenGLViewer_ReleaseXrayItem(int core)
    {
        EngineState e = Engine(core);
        if (e != null) e.ViewXrayItems.Clear();
    }

    internal static void COpenGLViewer_VColorDeleteBody(int core, int index)
    {
        EngineState e = Engine(core);
        if (e != null) e.ViewVertexColorBodies.Remove(index);
    }

    // ---- mini view ----
    internal static void COpenGLViewer_ShowMiniView(int core, bool visible, int width, int height)
    {
        EngineSet(core, "VIEW_MiniView_Show", visible);
        if (visible) EngineSet(core, "VIEW_MiniView_Size", new[] { width, height });
    }

    internal static void COpenGLViewer_RenderMiniView(int core)
    {
        EngineState e = Engine(core);
        if (e != null && e.Get("VIEW_MiniView_Show", false)) e.ViewMiniFrames++;
    }

    internal static unsafe void COpenGLViewer_MiniView_SetObject3DByIndex(COpenGLViewerMiniView* mini, int* index, int count)
    {
        int[] items = new int[Math.Max(0, count)];
        for (int i = 0; i < items.Length; i++) items[i] = index[i];
        EngineSet(mini, "VIEW_MiniView_Objects", items);
    }

    private static unsafe void ViewMiniButton(void* mini, int button, int x, int y)
    {
        EngineState e = Engine(mini);
        if (e == null) return;
        e.ViewMini[0] = button; e.ViewMini[1] = x; e.ViewMini[2] = y;
    }

    internal static unsafe void COpenGLViewerMiniView_OnLButtonDown(void* mini, int x, int y) { ViewMiniButton(mini, 1, x, y); }
    internal static unsafe void COpenGLViewerMiniView_OnLButtonUp(void* mini, int x, int y) { ViewMiniButton(mini, 0, x, y); }
    internal static unsafe void COpenGLViewerMiniView_OnMButtonDown(void* mini, int x, int y) { ViewMiniButton(mini, 2, x, y); }
    internal static unsafe void COpenGLViewerMiniView_OnMButtonUp(void* mini, int x, int y) { ViewMiniButton(mini, 0, x, y); }

    /// <summary>A left drag turns the mini view (a degree a pixel), a middle drag pans it.</summary>
    internal static unsafe void COpenGLViewerMiniView_OnMouseMove(void* mini, int x, int y)
    {
        EngineState e = Engine(mini);
        if (e == null) return;
        float[] m = e.ViewMini;
        if (m[0] == 1) { m[3] += y - m[2]; m[4] += x - m[1]; }
        else if (m[0] == 2) { m[5] += x - m[1]; m[6] += y - m[2]; }
        m[1] = x; m[2] = y;
    }

    internal static unsafe void COpenGLViewerMiniView_OnMouseWheel(void* mini, int x, int y, short zDelta)
    {
        EngineState e = Engine(mini);
        if (e != null) e.ViewMini[7] *= (float)Math.Pow(1.1, zDelta / 120.0);
    }

    // ---- mold lines ----
    internal static unsafe void CDSMEMountSimul_ShowFlatnessHoleFlow(CDSMEMountSimul* mold, bool show) { EngineSet(mold, "VIEW_Mold_ShowMoldLine", show); }
    internal static unsafe bool CDSMEMountSimul_GetVisibleFlatnessHoleFlow(CDSMEMountSimul* mold) { return EngineGet(mold, "VIEW_Mold_ShowMoldLine", false); }

    internal static unsafe void CDSMEMountSimul_SetVisibleFlatnessHoleFlowSegment(CDSMEMountSimul* mold, int nodeId, int order, bool show)
    {
        EngineState e = Engine(mold);
        if (e != null) e.ViewMoldSegments[((long)nodeId << 32) | (uint)order] = show;
    }

    /// <summary>A segment shows unless it was hidden since the last reset.</summary>
    internal static unsafe bool CDSMEMountSimul_GetVisibleFlatnessHoleFlowTexture(CDSMEMountSimul* mold, int nodeId, int order)
    {
        EngineState e = Engine(mold);
        bool show;
        return e != null && (!e.ViewMoldSegments.TryGetValue(((long)nodeId << 32) | (uint)order, out show) || show);
    }

    internal static unsafe void CDSMEMountSimul_ClearVisibleFlatnessHoleFlowSegment(CDSMEMountSimul* mold)
    {
        EngineState e = Engine(mold);
        if (e != null) e.ViewMoldSegments.Clear();
    }

    // ---- model comparison ----
    internal static void COpenGLViewer_FileComparisonSetViewMode(int core, bool enable) { EngineSet(core, "VIEW_MODELCOMPARISON_ViewMode", enable); }
    internal static bool COpenGLViewer_FileComparisonGetViewMode(int core) { return EngineGet(core, "VIEW_MODELCOMPARISON_ViewMode", false); }
    internal static void COpenGLViewer_FileComparisonSetTolerence(int core, float tolerence) { EngineSet(core, "VIEW_MODELCOMPARISON_Tolerence", tolerence); }
    internal static float COpenGLViewer_FileComparisonGetTolerence(int core) { return EngineGet(core, "VIEW_MODELCOMPARISON_Tolerence", 0.1f); }
    internal static void COpenGLViewer_FileComparisonSetDisplayMode(int core, COpenGLFileCompare.DISPLAY_TYPE mode) { EngineSet(core, "VIEW_MODELCOMPARISON_DisplayMode", (int)mode); }
    internal static void COpenGLViewer_UseOriginalColor(int core, bool source, bool target) { EngineSet(core, "VIEW_MODELCOMPARISON_OriginalColor", new[] { source, target }); }
    internal static void COpenGLViewer_UseSolidTransaprency(int core, bool use) { EngineSet(core, "VIEW_MODELCOMPARISON_SolidTransparency", use); }
    internal static void COpenGLViewer_UseWireTransaprency(int core, bool use) { EngineSet(core, "VIEW_MODELCOMPARISON_WireTransparency", use); }

    // ---- avatar ----
    internal static void COpenGLViewer_UsePerspectiveBeforeAvatarMode(int core, bool use) { EngineSet(core, "VIEW_AVATAR_PerspectiveBefore", use); }
    internal static unsafe void CRMAvatarMan_ResetAvatarIndex(CRMAvatarMan* man) { EngineSet(man, "VIEW_AVATAR_Index", EngineGet(man, "VIEW_WALK_AVATAR_MODEL", 0)); }
    internal static void COpenGLAvatar_SetVisible(int core, bool visible) { EngineSet(core, "VIEW_AVATAR_Show", visible); }
    internal static bool COpenGLAvatar_IsVisible(int core) { return EngineGet(core, "VIEW_AVATAR_Show", false); }
    internal static void COpenGLAvatar_ResetTextures(int core) { EngineSet(core, "VIEW_AVATAR_TextureResets", EngineGet(core, "VIEW_AVATAR_TextureResets", 0) + 1); }
    internal static unsafe void COpenGLAvatar_ReleaseCollision(COpenGLAvatar* avatar) { EngineSet(avatar, "VIEW_AVATAR_Collision", false); }

    /// <summary>Takes off one equipment item, or all of them for -1.</summary>
    internal static unsafe void COpenGLAvatar_ReleaseEquipment(COpenGLAvatar* avatar, int id)
    {
        EngineState e = Engine(avatar);
        if (e == null) return;
        if (id == -1) e.ViewAvatarEquipment.Clear(); else e.ViewAvatarEquipment.Remove(id);
    }

    /// <summary>Puts the avatar's feet on the ground plane.</summary>
    internal static void COpenGLAvatar_SetStepNearGround(int core)
    {
        EngineState e = Engine(core);
        if (e != null) e.ViewAvatar[2] = 0;
    }

    /// <summary>Moves the avatar by rate times the walk speed, forward (side 0) or to the left (side 90).</summary>
    private static unsafe void ViewAvatarMove(int core, float rate, double side)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        float[] a = e.ViewAvatar;
        double step = rate * View_GetWalkSpeed((CRMViewerCtrl*)core), h = (a[3] + side) * Math.PI / 180;
        a[0] += (float)(step * Math.Cos(h));
        a[1] += (float)(step * Math.Sin(h));
    }

    internal static void COpenGLAvatar_Goes(int core, float rate) { ViewAvatarMove(core, rate, 0); }
    internal static void COpenGLAvatar_Straffes(int core, float rate) { ViewAvatarMove(core, rate, 90); }

    private static unsafe void ViewAvatarAdd(int core, int slot, float amount)
    {
        EngineState e = Engine(core);
        if (e != null) e.ViewAvatar[slot] += amount;
    }

    internal static unsafe void COpenGLAvatar_Up(int core, float rate) { ViewAvatarAdd(core, 2, rate * View_GetWalkSpeed((CRMViewerCtrl*)core)); }
    internal static unsafe void COpenGLAvatar_Spin(int core, float rate) { ViewAvatarAdd(core, 3, rate * View_GetWalkAngularSpeed((CRMViewerCtrl*)core)); }
    internal static unsafe void COpenGLAvatar_UpdateViewHAngle(int core, float rate) { ViewAvatarAdd(core, 5, rate * View_GetWalkAngularSpeed((CRMViewerCtrl*)core)); }

    internal static unsafe void COpenGLAvatar_UpdateViewVAngle(int core, float rate)
    {
        EngineState e = Engine(core);
        if (e != null) e.ViewAvatar[4] = Math.Max(-90f, Math.Min(90f, e.ViewAvatar[4] + rate * View_GetWalkAngularSpeed((CRMViewerCtrl*)core)));
    }

    internal static void COpenGLAvatar_SetViewDistance(int core, float distance)
    {
        EngineState e = Engine(core);
        if (e != null) e.ViewAvatar[6] = distance;
    }

    internal static void COpenGLAvatar_ViewDistanceOut(int core, bool zoomIn)
    {
        EngineState e = Engine(core);
        if (e != null) e.ViewAvatar[6] *= zoomIn ? 0.9f : 1.1f;
    }

    /// <summary>The R shortcut: the avatar goes back to the start, facing forward.</summary>
    internal static unsafe void JalreRexCtrl_SetKeyDown_R(JalreRexCtrl* ctrl)
    {
        EngineState e = Engine(ctrl);
        if (e != null) for (int i = 0; i < 6; i++) e.ViewAvatar[i] = 0;
    }

    // ---- view settings read and written through the view (m_pView) ----
    internal static unsafe bool View_GetEnableBKSkyBox(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_EanbleBKSkyBox", false); }
    internal static unsafe void View_SetEnableBKSkyBox(CRMViewerCtrl* v, bool on) { EngineSet(v, "VIEW_EanbleBKSkyBox", on); }
    internal static unsafe bool View_GetEnableOcean(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_EanbleOcean", false); }
    internal static unsafe void View_SetEnableOcean(CRMViewerCtrl* v, bool on) { EngineSet(v, "VIEW_EanbleOcean", on); }
    internal static unsafe float View_GetOceanHeight(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_OceanHeight", 0f); }
    internal static unsafe void View_SetOceanHeight(CRMViewerCtrl* v, float height) { EngineSet(v, "VIEW_OceanHeight", height); }
    internal static unsafe bool View_GetEnableOceanHeightAuto(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_EanbleOceanHeightAuto", false); }
    internal static unsafe void View_SetEnableOceanHeightAuto(CRMViewerCtrl* v, bool on) { EngineSet(v, "VIEW_EanbleOceanHeightAuto", on); }
    internal static unsafe bool View_GetEnableBoxSelectionFrontObjectOnly(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_EnableBoxSelectionFrontObjectOnly", false); }
    internal static unsafe void View_SetEnableBoxSelectionFrontObjectOnly(CRMViewerCtrl* v, bool on) { EngineSet(v, "VIEW_EnableBoxSelectionFrontObjectOnly", on); }
    internal static unsafe int View_GetXRayColorType(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_XRAY_ColorType", 0); }
    internal static unsafe void View_SetXRayColorType(CRMViewerCtrl* v, int type) { EngineSet(v, "VIEW_XRAY_ColorType", type); }
    internal static unsafe bool View_GetWalkLockZ(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_WALK_LockZ", true); }
    internal static unsafe void View_SetWalkLockZ(CRMViewerCtrl* v, bool on) { EngineSet(v, "VIEW_WALK_LockZ", on); }
    internal static unsafe bool View_GetWalkLockZAngleRange(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_WALK_LockZAngleRange", true); }
    internal static unsafe void View_SetWalkLockZAngleRange(CRMViewerCtrl* v, bool on) { EngineSet(v, "VIEW_WALK_LockZAngleRange", on); }
    /// <summary>Walk speed in millimetres a second (the wrapper shows metres).</summary>
    internal static unsafe float View_GetWalkSpeed(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_WALK_Speed", 1000f); }
    internal static unsafe void View_SetWalkSpeed(CRMViewerCtrl* v, float speed) { EngineSet(v, "VIEW_WALK_Speed", speed); }
    /// <summary>Turn speed in degrees a second.</summary>
    internal static unsafe float View_GetWalkAngularSpeed(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_WALK_AngularSpeed", 30f); }
    internal static unsafe void View_SetWalkAngularSpeed(CRMViewerCtrl* v, float speed) { EngineSet(v, "VIEW_WALK_AngularSpeed", speed); }
    internal static unsafe float View_GetWalkHeight(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_WALK_Height", 1700f); }
    internal static unsafe void View_SetWalkHeight(CRMViewerCtrl* v, float height) { EngineSet(v, "VIEW_WALK_Height", height); }
    internal static unsafe float View_GetWalkCollisionRadius(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_WALK_CollisionRadius", 300f); }
    internal static unsafe void View_SetWalkCollisionRadius(CRMViewerCtrl* v, float radius) { EngineSet(v, "VIEW_WALK_CollisionRadius", radius); }
    internal static unsafe float View_GetWalkBowWalkHeight(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_WALK_BowWalkHeight", 1200f); }
    internal static unsafe void View_SetWalkBowWalkHeight(CRMViewerCtrl* v, float height) { EngineSet(v, "VIEW_WALK_BowWalkHeight", height); }
    internal static unsafe int View_GetWalkAvatarModel(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_WALK_AVATAR_MODEL", 0); }
    internal static unsafe void View_SetWalkAvatarModel(CRMViewerCtrl* v, int model) { EngineSet(v, "VIEW_WALK_AVATAR_MODEL", model); }
    internal static unsafe bool View_GetWalkAvatarUseCollision(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_WALK_AvatarUseCollision", false); }
    internal static unsafe void View_SetWalkAvatarUseCollision(CRMViewerCtrl* v, bool on) { EngineSet(v, "VIEW_WALK_AvatarUseCollision", on); }
    internal static unsafe bool View_GetWalkAvatarUseGravity(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_WALK_AvatarUseGravity", false); }
    internal static unsafe void View_SetWalkAvatarUseGravity(CRMViewerCtrl* v, bool on) { EngineSet(v, "VIEW_WALK_AvatarUseGravity", on); }
    internal static unsafe bool View_GetWalkAvatarUseBowWalk(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_WALK_AvatarUseBowWalk", false); }
    internal static unsafe void View_SetWalkAvatarUseBowWalk(CRMViewerCtrl* v, bool on) { EngineSet(v, "VIEW_WALK_AvatarUseBowWalk", on); }
    internal static unsafe bool View_GetWalkAvatarCollisionCylinder(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_WALK_AvatarCollisionCylinder", false); }
    internal static unsafe void View_SetWalkAvatarCollisionCylinder(CRMViewerCtrl* v, bool on) { EngineSet(v, "VIEW_WALK_AvatarCollisionCylinder", on); }
    internal static unsafe bool View_GetWalkAvatarAutoZoom(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_WALK_AvatarAutoZoom", false); }
    internal static unsafe void View_SetWalkAvatarAutoZoom(CRMViewerCtrl* v, bool on) { EngineSet(v, "VIEW_WALK_AvatarAutoZoom", on); }
    internal static unsafe bool View_GetWalkAvatarCameraMode(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_WALK_AvatarCameraMode", false); }
    internal static unsafe void View_SetWalkAvatarCameraMode(CRMViewerCtrl* v, bool on) { EngineSet(v, "VIEW_WALK_AvatarCameraMode", on); }
    internal static unsafe bool View_GetPerspectiveView(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_PerspectiveView", false); }
    internal static unsafe void View_SetPerspectiveView(CRMViewerCtrl* v, bool on) { EngineSet(v, "VIEW_PerspectiveView", on); }
    /// <summary>Field of view in radians (the wrapper shows degrees).</summary>
    internal static unsafe float View_GetFieldOfView(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_FOV", 0.7853982f); }
    internal static unsafe void View_SetFieldOfView(CRMViewerCtrl* v, float fov) { EngineSet(v, "VIEW_FOV", fov); }
    internal static unsafe uint View_GetBackgroundColor1(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_BACKGROUD_COLOR1", 0xFFFFFFFFu); }
    internal static unsafe void View_SetBackgroundColor1(CRMViewerCtrl* v, uint color) { EngineSet(v, "VIEW_BACKGROUD_COLOR1", color); }
    internal static unsafe uint View_GetBackgroundColor2(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_BACKGROUD_COLOR2", 0xFFA0B4C8u); }
    internal static unsafe void View_SetBackgroundColor2(CRMViewerCtrl* v, uint color) { EngineSet(v, "VIEW_BACKGROUD_COLOR2", color); }
    internal static unsafe int View_GetBackgroundMode(CRMViewerCtrl* v) { return EngineGet(v, "VIEW_BACKGROUD_MODE", 0); }
    internal static unsafe void View_SetBackgroundMode(CRMViewerCtrl* v, COpenGLRenderBK.BK_TYPE mode) { EngineSet(v, "VIEW_BACKGROUD_MODE", (int)mode); }

    // ---- frame (grid) visibility that SetVisibleState sets ----
    internal static bool lca(int model) { return Engine(model) != null; }
    internal static void Frame_SetVisible(int core, bool visible) { EngineSet(core, "FRAME_Show", visible); }
    internal static void Frame_SetGridVisible(int model, bool visible) { EngineSet(model, "FRAME_GridShow", visible); }

    // ---- memalloc/memfree: native blocks in the low 2 GB, where the wrapper's int casts hold ----
    private const int LowHeapSize = 0x1000000;
    private static unsafe byte* lowHeap;
    private static int lowHeapNext, lowHeapLive;

    [DllImport("libc", EntryPoint = "mmap")]
    private static extern unsafe void* LowHeapMap(void* address, UIntPtr length, int protection, int flags, int fd, IntPtr offset);

    [DllImport("libc", EntryPoint = "munmap")]
    private static extern unsafe int LowHeapUnmap(void* address, UIntPtr length);

    /// <summary>Zeroed memory below 2 GB; the heap starts over when every block has been freed.</summary>
    internal static unsafe void* memalloc(uint size)
    {
        lock (engines)
        {
            for (long hint = 0x08000000; lowHeap == null && hint < 0x80000000L; hint += LowHeapSize)
            {
                byte* block = (byte*)LowHeapMap((void*)hint, (UIntPtr)LowHeapSize, 3, 0x4022, -1, IntPtr.Zero);
                if (block == (byte*)hint) lowHeap = block;
                else if (block != (byte*)-1) LowHeapUnmap(block, (UIntPtr)LowHeapSize);
            }
            int at = (lowHeapNext + 7) & ~7;
            if (lowHeap == null || at + (long)size > LowHeapSize) throw new OutOfMemoryException("memalloc: low heap is full");
            lowHeapNext = at + (int)size;
            lowHeapLive++;
            for (int i = 0; i < size; i++) lowHeap[at + i] = 0;
            return lowHeap + at;
        }
    }

    internal static unsafe void memfree(void* block)
    {
        lock (engines)
        {
            if (block == null || lowHeapLive == 0) return;
            if (--lowHeapLive == 0) lowHeapNext = 0;
        }
    }
}
