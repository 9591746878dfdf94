/*
 * Supplies the view side of the viewer. It defines a cursor id table and a small static class that
 * forwards cursor loading and setting to Module1. It also adds private JalreRex wrappers, each
 * passing controlPointer, or a control pointer given by the caller, to one engine call. The public
 * VIEW_PerspectiveView property is the only member here that tests for a missing view, and its
 * setter renders again after the change. The other wrappers leave rendering to whoever calls
 * JalreRex_Render.
 */
using System;
using System.Runtime.InteropServices;

namespace JalreRexNETInterop
{
    /// <summary>Cursor resources of the control's module, by resource id.</summary>
    internal enum CursorId_CH
    {
        /// <summary>
        /// Only the first id is fixed at 201 and the rest count up from it, so IDC_CHZOOM is 202
        /// and IDC_CHDEFAULT is 205.
        /// </summary>
        IDC_CHAND = 201,
        IDC_CHZOOM,
        IDC_CHALLSELECT,
        IDC_CHPARTSELECT,
        IDC_CHDEFAULT,
    }

    /// <summary>The user32 cursor calls, through the engine's stand-ins (there is no user32 here).</summary>
    internal static unsafe class Win32
    {
        /// <summary>
        /// The module handle and the cursor id both go to LoadCursorW as ints. The result comes
        /// back as an IntPtr handle that can be passed to SetCursor.
        /// </summary>
        internal static IntPtr LoadCursor(void* hInstance, CursorId_CH id)
        {
            return (IntPtr)Module1.LoadCursorW((int)hInstance, (int)id);
        }

        internal static IntPtr SetCursor(IntPtr cursor)
        {
            return (IntPtr)Module1.SetCursor((int)cursor);
        }
    }

    public partial class JalreRex : IDisposable
    {
        /// <summary>
        /// Perspective (true) or parallel projection. Reads false when no view exists.
        /// </summary>
        public unsafe bool VIEW_PerspectiveView
        {
            // U1 marshals the bool as a single byte, both for the getter's return and for the
            // setter's value.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A control with no view reads as parallel projection rather than failing.
                if (this.controlPointer->m_pView == null)
                {
                    return false;
                }
                return Module1.View_GetPerspectiveView(this.controlPointer->m_pView);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The setter has no such check and passes m_pView as is. It then renders the
                // control so the new projection shows at once.
                Module1.View_SetPerspectiveView(this.controlPointer->m_pView, value);
                Module1.Ctrl_Render(this.controlPointer);
            }
        }

        #region VIEW: engine calls
        /// <summary>Navigation (scene) modes, as JalreRex_GetSceneMode reports them.</summary>
        private enum SCENE_MODE
        {
            /// <summary>
            /// Values run from 0 (NORMAL) to 4 (SHOP), for comparison with the int that
            /// JalreRex_GetSceneMode returns.
            /// </summary>
            NORMAL,
            SPACEWALK,
            FLY,
            AVATAR,
            SHOP,
        }

        private unsafe void JalreRex_Render()
        {
            Module1.JalreRexCtrl_Render(controlPointer);
        }

        private unsafe uint PMI_GetCustomColor()
        {
            return Module1.JalreRexCtrl_GetPMICustomColor(controlPointer);
        }

        private unsafe int JalreRex_GetCursorState()
        {
            return Module1.JalreRexCtrl_GetCursorState(controlPointer);
        }

        private unsafe int JalreRex_GetSceneMode()
        {
            // Asks the viewer object at csmCrThis rather than the control itself, and casts its
            // answer to int.
            return (int)Module1.COpenGLViewer_GetSceneMode(controlPointer->csmCrThis);
        }

        /// <summary>
        /// This helper and the others that take a JalreRexCtrl* parameter ignore controlPointer and
        /// act on whichever control they are handed.
        /// </summary>
        private unsafe void SetRefreshEnabled(JalreRexCtrl* control, [MarshalAs(UnmanagedType.U1)] bool enable)
        {
            Module1.SetRefreshEnabled(control, enable);
        }

        private unsafe void SetAutoRefresh(JalreRexCtrl* control, [MarshalAs(UnmanagedType.U1)] bool enable)
        {
            Module1.SetAutoRefresh(control, enable);
        }

        private unsafe void SetCursorVisible(JalreRexCtrl* control, [MarshalAs(UnmanagedType.U1)] bool show)
        {
            Module1.SetCursorVisible(control, show);
        }

        /// <summary>
        /// ApplyRenderOptions takes phong shading and the shading effect.
        /// JalreRex_RenderShaderEffect below takes ambient occlusion and crop blur instead, so the
        /// two flag lists are not interchangeable.
        /// </summary>
        private unsafe void ApplyRenderOptions(JalreRexCtrl* control, bool phongShading, bool environmentLight, bool floorShadow,
            bool planeReflection, bool shadingEffect, bool silhouetteEdge, bool realtimeShadow, bool faxx)
        {
            Module1.ApplyRenderOptions(control, phongShading, environmentLight, floorShadow, planeReflection, shadingEffect,
                silhouetteEdge, realtimeShadow, faxx);
        }

        private unsafe void SetRenderMode(JalreRexCtrl* control, int mode)
        {
            Module1.SetRenderMode(control, mode);
        }

        private unsafe bool SetViewPreset(JalreRexCtrl* control, int mode)
        {
            return Module1.SetViewPreset(control, mode);
        }

        /// <summary>
        /// Takes the CAD interface as a parameter rather than the control, and passes it on as an
        /// int.
        /// </summary>
        private unsafe void RotateView(CCad3DInterface2* cad, float x, float y, float z)
        {
            Module1.RotateView((int)cad, x, y, z);
        }

        private unsafe void JalreRex_SetGLFocus()
        {
            Module1.JalreRexCtrl_SetGLFocus(controlPointer);
        }

        private unsafe void JalreRex_ModelShaderEffect(int shaderType)
        {
            Module1.JalreRexCtrl_ModelShaderEffect(controlPointer, shaderType);
        }

        private unsafe void JalreRex_RenderShaderEffect(bool environmentLight, bool floorShadow, bool planeReflection, bool ambientOcclusion,
            bool silhouetteEdge, bool realtimeShadow, bool faxx, bool cropBlur)
        {
            Module1.JalreRexCtrl_RenderShaderEffect(controlPointer, environmentLight, floorShadow, planeReflection, ambientOcclusion,
                silhouetteEdge, realtimeShadow, faxx, cropBlur);
        }

        private unsafe void JalreRex_ResetView()
        {
            Module1.JalreRexCtrl_ResetView(controlPointer);
        }

        private unsafe void JalreRex_BoxZoom(int x1, int y1, int x2, int y2)
        {
            Module1.JalreRexCtrl_BoxZoom(controlPointer, x1, y1, x2, y2);
        }

        /// <summary>
        /// MoveCamera codes: 0 front, 1 back, 2 left, 3 right, 4 top, 5 bottom, 6 fit view, 7
        /// opposite view.
        /// </summary>
        private unsafe void JalreRex_MoveCameraFront() { Module1.JalreRexCtrl_MoveCamera(controlPointer, 0); }
        private unsafe void JalreRex_MoveCameraBack() { Module1.JalreRexCtrl_MoveCamera(controlPointer, 1); }
        private unsafe void JalreRex_MoveCameraLeft() { Module1.JalreRexCtrl_MoveCamera(controlPointer, 2); }
        private unsafe void JalreRex_MoveCameraRight() { Module1.JalreRexCtrl_MoveCamera(controlPointer, 3); }
        private unsafe void JalreRex_MoveCameraTop() { Module1.JalreRexCtrl_MoveCamera(controlPointer, 4); }
        private unsafe void JalreRex_MoveCameraBottom() { Module1.JalreRexCtrl_MoveCamera(controlPointer, 5); }
        private unsafe void JalreRex_MoveCameraFitView() { Module1.JalreRexCtrl_MoveCamera(controlPointer, 6); }
        private unsafe void JalreRex_MoveCameraOppositeView() { Module1.JalreRexCtrl_MoveCamera(controlPointer, 7); }

        /// <summary>
        /// The three flags pick the corner: the first is true for front, the second true for left
        /// and the third true for down. FrontRightUp is therefore true, false, false, and
        /// BackLeftDown is false, true, true.
        /// </summary>
        private unsafe void JalreRex_MoveCameraFrontRightUp() { Module1.JalreRexCtrl_MoveCameraISO(controlPointer, true, false, false); }
        private unsafe void JalreRex_MoveCameraFrontRightDown() { Module1.JalreRexCtrl_MoveCameraISO(controlPointer, true, false, true); }
        private unsafe void JalreRex_MoveCameraFrontLeftUp() { Module1.JalreRexCtrl_MoveCameraISO(controlPointer, true, true, false); }
        private unsafe void JalreRex_MoveCameraFrontLeftDown() { Module1.JalreRexCtrl_MoveCameraISO(controlPointer, true, true, true); }
        private unsafe void JalreRex_MoveCameraBackRightUp() { Module1.JalreRexCtrl_MoveCameraISO(controlPointer, false, false, false); }
        private unsafe void JalreRex_MoveCameraBackRightDown() { Module1.JalreRexCtrl_MoveCameraISO(controlPointer, false, false, true); }
        private unsafe void JalreRex_MoveCameraBackLeftUp() { Module1.JalreRexCtrl_MoveCameraISO(controlPointer, false, true, false); }
        private unsafe void JalreRex_MoveCameraBackLeftDown() { Module1.JalreRexCtrl_MoveCameraISO(controlPointer, false, true, true); }

        private unsafe void JalreRex_Rotate(float x, float y, float z)
        {
            Module1.JalreRexCtrl_Rotate(controlPointer, x, y, z);
        }

        private unsafe void JalreRex_RotateByAxis(float x, float y, float z, bool screenAxis)
        {
            Module1.JalreRexCtrl_RotateByAxis(controlPointer, x, y, z, screenAxis);
        }

        private unsafe void JalreRex_SetFadeoutRatioPreset(int preset)
        {
            Module1.JalreRexCtrl_SetFadeoutRatioPreset(controlPointer, preset);
        }

        /// <summary>
        /// The width set here is the value JalreRex_GetSilhouetteEdgeWidth reads back from the
        /// engine.
        /// </summary>
        private unsafe void JalreRex_SetSilhouetteEdgeWidth(float width)
        {
            Module1.JalreRexCtrl_SetSilhouetteEdgeWidth(controlPointer, width);
        }

        /// <summary>Reads the silhouette edge width.</summary>
        private unsafe float JalreRex_GetSilhouetteEdgeWidth()
        {
            return Module1.JalreRexCtrl_GetSilhouetteEdgeWidth(controlPointer);
        }

        private unsafe void JalreRex_SetUseNodeCustomSilhouetteEdgeColorClear()
        {
            Module1.JalreRexCtrl_SetUseNodeCustomSilhouetteEdgeColorClear(controlPointer);
        }

        private unsafe void JalreRex_SetCropBlurBackgroundRatio(float ratio)
        {
            Module1.JalreRexCtrl_SetCropBlurBackgroundRatio(controlPointer, ratio);
        }

        private unsafe float JalreRex_GetCropBlurBackgroundRatio()
        {
            return Module1.JalreRexCtrl_GetCropBlurBackgroundRatio(controlPointer);
        }

        /// <summary>
        /// The corners go in the order minimum x, minimum y, then maximum x, maximum y.
        /// </summary>
        private unsafe void JalreRex_SetCropBlurArea(float xMin, float yMin, float xMax, float yMax)
        {
            Module1.JalreRexCtrl_SetCropBlurArea(controlPointer, xMin, yMin, xMax, yMax);
        }

        private unsafe void JalreRex_ReverseCropBlur()
        {
            Module1.JalreRexCtrl_ReverseCropBlur(controlPointer);
        }

        /// <summary>
        /// SetPivotPosition takes 1 for the centre of the selected nodes and 2 for the centre of
        /// the custom-selected ones.
        /// </summary>
        private unsafe void JalreRex_SetPivotPositionBySelectedNodeCenter()
        {
            Module1.JalreRexCtrl_SetPivotPosition(controlPointer, 1);
        }

        private unsafe void JalreRex_SetPivotPositionByCustomSelectedNodeCenter()
        {
            Module1.JalreRexCtrl_SetPivotPosition(controlPointer, 2);
        }
        #endregion
    }
}
