/*
 * Exposes a native 3D viewer through managed methods on the partial JalreRex class. Most methods
 * pass their arguments straight to a Module1 native function, along with CoreHandle, CoreHandle
 * plus a fixed offset (avatar, avatar manager, mini view, mount simulation, selection target), or
 * controlPointer. The groups are view control, avatar walking, x-ray, mini view, mold lines, model
 * comparison, reference axes, object visibility, disassembly, selection and color or alpha. Batch
 * changes run between SetAutoRefresh(false) and SetAutoRefresh(true), and many then write 1 to the
 * byte at controlPointer + 52 or call a render. No managed fields are kept; all state sits behind
 * the two native pointers.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace JalreRexNETInterop
{
    public partial class JalreRex : IDisposable
    {
        /// <summary>
        /// Resets the pivot and then renders the control in the same call, so the new pivot is
        /// drawn before the method returns.
        /// </summary>
        public unsafe void VIEW_ResetPivotPosition()
        {
            // Every method here reaches the viewer through CoreHandle, the int at controlPointer +
            // 0x10. controlPointer must point at a live control; only VIEW_MiniView_Show tests it
            // for null.
            Module1.VIEW_CONTROL_ResetPivotPosition(CoreHandle);
            Module1.JalreRexCtrl_Render(this.controlPointer);
        }

        /// <summary>
        /// Turns on background rendering first and then sets its FBO size to width by height.
        /// Nothing is rendered here; VIEW_EndBackgroundRederingMode ends the mode and renders.
        /// Several color methods below also begin this mode and never end it themselves.
        /// </summary>
        public unsafe void VIEW_BeginBackgroundRenderingMode(int width, int height)
        {
            Module1.VIEW_CONTROL_BeginBackgroundRenderingMode(CoreHandle);
            Module1.VIEW_CONTROL_SetBackgroundRenderingModeFBOSize(CoreHandle, width, height);
        }

        /// <summary>
        /// Ends background rendering with true as the second argument and then renders, so whatever
        /// was drawn during the mode reaches the control in this call.
        /// </summary>
        public unsafe void VIEW_EndBackgroundRederingMode()
        {
            Module1.VIEW_CONTROL_EndBackgroundRenderingMode(CoreHandle, true);
            Module1.JalreRexCtrl_Render(this.controlPointer);
        }

        public unsafe void VIEW_CommandOut()
        {
            // Pending inertia movement is cancelled on CoreHandle plus 0x5F29D50, with
            // false as the second argument.
            Module1.VIEW_INERTIA_CancelInertiaMove(CoreHandle + 0x5F29D50, false);
        }

        /// <summary>
        /// Enters background rendering mode and then uses the result of GhostView to choose a
        /// branch. True calls EnableGhostView and false calls DisableGhostView. The control is
        /// rendered in both cases, and background rendering mode is left on.
        /// </summary>
        public unsafe void VIEW_Ghost()
        {
            Module1.VIEW_CONTROL_BeginBackgroundRenderingMode(CoreHandle);
            if (Module1.VIEW_CONTROL_GhostView(CoreHandle))
            {
                Module1.VIEW_CONTROL_EnableGhostView(CoreHandle);
            }
            else
            {
                Module1.VIEW_CONTROL_DisableGhostView(CoreHandle);
            }

            Module1.JalreRexCtrl_Render(this.controlPointer);
        }

        /// <summary>
        /// Rotates around the pivot by degreeX and degreeY. The third angle is always 0, so this
        /// call never rolls the view.
        /// </summary>
        public unsafe void VIEW_SetRotateCameraByPivot(float degreeX, float degreeY)
        {
            Module1.RotateView(CoreHandle, degreeX, degreeY, 0.0F);
        }

        /// <summary>
        /// The cursor is shown and the selection topology is set to 0 before the edge display
        /// changes. Auto refresh is off only while the toggle runs. On exit auto refresh is back on
        /// and the cursor is hidden, whatever their state was before the call.
        /// </summary>
        public unsafe void VIEW_ShowSelectedNodeEdge([MarshalAs(UnmanagedType.U1)] bool visible)
        {
            Module1.SetCursorVisible(this.controlPointer, true);
            Module1.JalreRexCtrl_SetSelectionTopology(this.controlPointer, 0);
            Module1.SetAutoRefresh(this.controlPointer, false);
            if (visible)
            {
                Module1.VIEW_SELECTEDNODEEDGE_SetSelectedNodeEdgeEnable(CoreHandle);
            }
            else
            {
                Module1.VIEW_SELECTEDNODEEDGE_SetSelectedNodeEdgeDisable(CoreHandle);
            }
            Module1.SetAutoRefresh(this.controlPointer, true);
            Module1.SetCursorVisible(this.controlPointer, false);
        }

        /// <summary>
        /// Stores the flag only. No render follows, so the change shows at the next render.
        /// </summary>
        public unsafe void VIEW_UseWireBoxRenderMode([MarshalAs(UnmanagedType.U1)] bool use)
        {
            Module1.VIEW_CONTROL_UseWireBoxRenderMode(CoreHandle, use);
        }

        /// <summary>
        /// The bool result is marshalled as a single byte (U1), the same as the bool parameters in
        /// this class.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool VIEW_IsUseWireBoxRenderMode()
        {
            return Module1.VIEW_CONTROL_IsUseWireBoxRenderMode(CoreHandle);
        }

        /// <summary>
        /// Sets the line width without rendering; VIEW_GetWireBoxRenderModeLineWidth reads the
        /// stored value back.
        /// </summary>
        public unsafe void VIEW_SetWireBoxRenderModeLineWidth(float width)
        {
            Module1.VIEW_CONTROL_SetWireBoxRenderModeLineWidth(CoreHandle, width);
        }

        public unsafe float VIEW_GetWireBoxRenderModeLineWidth()
        {
            return Module1.VIEW_CONTROL_GetWireBoxRenderModeLineWidth(CoreHandle);
        }

        /// <summary>
        /// Sets the axis position and, like VIEW_MARINE_AXIS_SetLength below, doesn't render.
        /// </summary>
        public unsafe void VIEW_MARINE_AXIS_SetPos(float x, float y)
        {
            Module1.VIEW_MARINE_AXIS_SetAxisPos(CoreHandle, x, y);
        }

        public unsafe void VIEW_MARINE_AXIS_SetLength(float length)
        {
            Module1.VIEW_MARINE_AXIS_SetAxisLength(CoreHandle, length);
        }

        public unsafe int VIEW_MARINE_AXIS_GetFontSize()
        {
            return Module1.VIEW_MARINE_AXIS_GetAxisFontSize(CoreHandle);
        }

        /// <summary>
        /// fontHeightKind is passed on unchecked. Unlike the axis position and length setters, this
        /// one renders at once.
        /// </summary>
        public unsafe void VIEW_MARINE_AXIS_SetFontSize(int fontHeightKind)
        {
            Module1.VIEW_MARINE_AXIS_SetAxisFontSize(CoreHandle, fontHeightKind);
            Module1.JalreRexCtrl_Render(this.controlPointer);
        }

        public unsafe void VIEW_AVATAR_SetShortcut_Restore()
        {
            // Restores through the control's R key-down handler, so it acts the same as pressing
            // that shortcut.
            Module1.JalreRexCtrl_SetKeyDown_R(this.controlPointer);
        }

        /// <summary>
        /// Acts only when LICENSE_IsAuthManagerProduct returns true; otherwise nothing is called,
        /// visible is ignored and nothing renders. Perspective and navigation are set up first,
        /// then the avatar index is reset, visibility is set, textures are reset, and last the view
        /// renders.
        /// </summary>
        public unsafe void VIEW_AVATAR_Show([MarshalAs(UnmanagedType.U1)] bool visible)
        {
            if (this.LICENSE_IsAuthManagerProduct() == true)
            {
                // When perspective is off, the viewer is told to use perspective before avatar
                // mode starts.
                if (!this.VIEW_PerspectiveView)
                {
                    Module1.COpenGLViewer_UsePerspectiveBeforeAvatarMode(CoreHandle, true);
                }

                CCad3DInterface2.SCENE_MODE sceneMode = Module1.COpenGLViewer_GetSceneMode(CoreHandle);
                // Navigation is set to 3 only when the scene is not in avatar mode yet, so calling
                // this again in avatar mode leaves navigation alone.
                if (sceneMode != CCad3DInterface2.SCENE_MODE.SCENE_MODE_AVATAR)
                {
                    this.VIEW_SetNavigation(3);
                }

                // The avatar manager object sits at CoreHandle + 0xCF758. Its index is reset
                // before visibility changes.
                CRMAvatarMan* manPtr = (CRMAvatarMan*)(CoreHandle + 0xCF758);
                Module1.CRMAvatarMan_ResetAvatarIndex(manPtr);
                Module1.COpenGLAvatar_SetVisible(CoreHandle, visible);
                Module1.COpenGLAvatar_ResetTextures(CoreHandle);
                this.Render();
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool VIEW_AVATAR_IsShow()
        {
            return Module1.COpenGLAvatar_IsVisible(CoreHandle);
        }

        /// <summary>
        /// Works only in avatar or shop scene mode. In any other mode it returns without calling
        /// the native side.
        /// </summary>
        public unsafe void VIEW_AVATAR_SetPosition()
        {
            CCad3DInterface2.SCENE_MODE sceneMode = Module1.COpenGLViewer_GetSceneMode(CoreHandle);
            if (sceneMode != CCad3DInterface2.SCENE_MODE.SCENE_MODE_AVATAR && sceneMode != CCad3DInterface2.SCENE_MODE.SCENE_MODE_SHOP)
            {
                return;
            }

            Module1.COpenGLAvatar_SetStepNearGround(CoreHandle);
        }

        /// <summary>
        /// Applies forward motion first and sideways motion second, each by its own rate.
        /// </summary>
        public unsafe void VIEW_AVATAR_MoveFrame(float rateForward, float rateLeft)
        {
            Module1.COpenGLAvatar_Goes(CoreHandle, rateForward);
            Module1.COpenGLAvatar_Straffes(CoreHandle, rateLeft);
        }

        public unsafe void VIEW_AVATAR_RotateFrame(float rate)
        {
            Module1.COpenGLAvatar_Spin(CoreHandle, rate);
        }

        public unsafe void VIEW_AVATAR_UpFrame(float rate)
        {
            Module1.COpenGLAvatar_Up(CoreHandle, rate);
        }

        /// <summary>
        /// Sets the vertical view angle first and the horizontal one second.
        /// </summary>
        public unsafe void VIEW_AVATAR_ViewRotateFrame(float rateVAngle, float rateHAngle)
        {
            Module1.COpenGLAvatar_UpdateViewVAngle(CoreHandle, rateVAngle);
            Module1.COpenGLAvatar_UpdateViewHAngle(CoreHandle, rateHAngle);
        }

        /// <summary>
        /// Rendering is off during the texture reset and on again afterwards, so no frame is drawn
        /// with half-reset textures.
        /// </summary>
        public unsafe void VIEW_AVATAR_ResetTexture()
        {
            VIEW_EnableRender(false);
            Module1.COpenGLAvatar_ResetTextures(CoreHandle);
            VIEW_EnableRender(true);
        }

        public unsafe void VIEW_AVATAR_SetCameraDistance(float distance)
        {
            Module1.COpenGLAvatar_SetViewDistance(CoreHandle, distance);
        }

        /// <summary>
        /// bZoomIn goes unchanged into COpenGLAvatar_ViewDistanceOut.
        /// </summary>
        public unsafe void VIEW_AVATAR_SetCameraDistanceFrame([MarshalAs(UnmanagedType.U1)] bool bZoomIn)
        {
            Module1.COpenGLAvatar_ViewDistanceOut(CoreHandle, bZoomIn);
        }

        /// <summary>
        /// Writes the avatar's pose flag (byte at +2580) and pose value (int at +2584) directly. A
        /// negative pose clears both to 0. Poses 0 to 3 are always stored with the flag set to 1.
        /// Poses above 3 are stored only while navigation mode is 3. Examples: pose -2 gives 0 and
        /// 0; pose 2 gives 1 and 2; pose 5 in mode 3 gives 1 and 5; pose 5 in mode 1 leaves both
        /// fields unchanged.
        /// </summary>
        public unsafe void VIEW_AVATAR_SetPose(int pose)
        {
            if (pose < 0)
            {
                // The avatar object is at CoreHandle + 0xD7B98, the same address the collision and
                // equipment methods below use.
                COpenGLAvatar* avatar = (COpenGLAvatar*)(CoreHandle + 0xD7B98);
                *(byte*)((int)avatar + 2580) = 0;
                *(int*)((int)avatar + 2584) = 0;
            }
            else if (pose <= 3 || Module1.COpenGLViewer_GetNavigationMode(CoreHandle) == 3)
            {
                COpenGLAvatar* avatar = (COpenGLAvatar*)(CoreHandle + 0xD7B98);
                *(byte*)((int)avatar + 2580) = 1;
                *(int*)((int)avatar + 2584) = pose;
            }
        }

        public unsafe void VIEW_AVATAR_ReleaseCollision()
        {
            // Passes the avatar object itself, at CoreHandle + 0xD7B98, not CoreHandle.
            Module1.COpenGLAvatar_ReleaseCollision((COpenGLAvatar*)(CoreHandle + 0xD7B98));
        }

        public unsafe void VIEW_AVATAR_EQUIP_Clear()
        {
            // -1 is the value this method sends to clear all equipment.
            // VIEW_AVATAR_EQUIP_DeleteItem sends its id in the same slot, so DeleteItem(-1) makes
            // the same call as this method.
            Module1.COpenGLAvatar_ReleaseEquipment((COpenGLAvatar*)(CoreHandle + 0xD7B98), -1);
        }

        public unsafe void VIEW_AVATAR_EQUIP_DeleteItem(int id)
        {
            Module1.COpenGLAvatar_ReleaseEquipment((COpenGLAvatar*)(CoreHandle + 0xD7B98), id);
        }

        /// <summary>
        /// Every index gets the same selected flag, in array order. An empty array skips the loop
        /// and still renders. A null array throws a NullReferenceException on index.Length before
        /// any native call.
        /// </summary>
        public unsafe void VIEW_XRAY_SetSelected(int[] index, [MarshalAs(UnmanagedType.U1)] bool selected)
        {
            int i = 0;
            if (0 < index.Length)
            {
                do
                {
                    int item = index[i];
                    Module1.COpenGLViewer_SetXrayItem(CoreHandle, item, selected);
                    i = i + 1;
                }
                while (i < index.Length);
            }

            Module1.JalreRexCtrl_Render(this.controlPointer);
        }

        /// <summary>
        /// Releases the x-ray items and renders straight away.
        /// </summary>
        public unsafe void VIEW_XRAY_Clear()
        {
            Module1.COpenGLViewer_ReleaseXrayItem(CoreHandle);
            Module1.JalreRexCtrl_Render(this.controlPointer);
        }

        /// <summary>
        /// Deletes the vertex color body at index without rendering.
        /// </summary>
        public unsafe void VIEW_VERTEXCOLOR_ReleaseVertexColor(int index)
        {
            Module1.COpenGLViewer_VColorDeleteBody(CoreHandle, index);
        }

        /// <summary>
        /// Renders only the mini view, through CoreHandle.
        /// </summary>
        public unsafe void VIEW_MiniView_Render()
        {
            Module1.COpenGLViewer_RenderMiniView(CoreHandle);
        }

        /// <summary>
        /// visible, width and height go unchanged to ShowMiniView. When controlPointer is null, the
        /// method returns before any native call.
        /// </summary>
        public unsafe void VIEW_MiniView_Show([MarshalAs(UnmanagedType.U1)] bool visible, int width, int height)
        {
            if (this.controlPointer == null)
            {
                return;
            }

            Module1.COpenGLViewer_ShowMiniView(CoreHandle, visible, width, height);
        }

        /// <summary>
        /// Copies the indices into a native buffer of 4 bytes per int (three indices give 12 bytes)
        /// and hands it to the mini view object at CoreHandle + 0x5F5474C with its count. The
        /// buffer is freed, then the mini view is rendered. A null or empty array hides the mini
        /// view with size 0 by 0 instead.
        /// </summary>
        public unsafe void VIEW_MiniView_SetObject3DByIndex(int[] index)
        {
            if (index != null && index.Length > 0)
            {
                void* buffer = Module1.memalloc((uint)index.Length * 4u);
                for (int i = 0; i < index.Length; i++)
                {
                    *(int*)((int)buffer + i * 4) = index[i];
                }

                Module1.COpenGLViewer_MiniView_SetObject3DByIndex((COpenGLViewerMiniView*)(CoreHandle + 0x5F5474C), (int*)buffer, index.Length);
                // The buffer is freed after the set call returns and before the render.
                Module1.memfree(buffer);
                Module1.COpenGLViewer_RenderMiniView(CoreHandle);
            }
            else
            {
                Module1.COpenGLViewer_ShowMiniView(CoreHandle, false, 0, 0);
            }
        }

        /// <summary>
        /// All mini-view mouse handlers send the event to the mini view object at CoreHandle +
        /// 0x5F5474C, with x and y unchanged.
        /// </summary>
        public unsafe void VIEW_MiniView_OnLButtonDown(int x, int y)
        {
            Module1.COpenGLViewerMiniView_OnLButtonDown((void*)(CoreHandle + 0x5F5474C), x, y);
        }

        public unsafe void VIEW_MiniView_OnLButtonUp(int x, int y)
        {
            Module1.COpenGLViewerMiniView_OnLButtonUp((void*)(CoreHandle + 0x5F5474C), x, y);
        }

        public void VIEW_MiniView_OnLButtonDblClk(int x, int y)
        {
        }

        /// <summary>
        /// A right-button press goes to the mini view's middle-button handler, the same call
        /// VIEW_MiniView_OnMButtonDown makes, so in the mini view right and middle presses act
        /// alike.
        /// </summary>
        public unsafe void VIEW_MiniView_OnRButtonDown(int x, int y)
        {
            Module1.COpenGLViewerMiniView_OnMButtonDown((void*)(CoreHandle + 0x5F5474C), x, y);
        }

        /// <summary>
        /// Like the press, a right-button release goes to the mini view's middle-button release
        /// handler.
        /// </summary>
        public unsafe void VIEW_MiniView_OnRButtonUp(int x, int y)
        {
            Module1.COpenGLViewerMiniView_OnMButtonUp((void*)(CoreHandle + 0x5F5474C), x, y);
        }

        public unsafe void VIEW_MiniView_OnMButtonDown(int x, int y)
        {
            Module1.COpenGLViewerMiniView_OnMButtonDown((void*)(CoreHandle + 0x5F5474C), x, y);
        }

        public unsafe void VIEW_MiniView_OnMButtonUp(int x, int y)
        {
            Module1.COpenGLViewerMiniView_OnMButtonUp((void*)(CoreHandle + 0x5F5474C), x, y);
        }

        /// <summary>
        /// After the move is forwarded, the byte at controlPointer + 75 is set to 1 on every call.
        /// </summary>
        public unsafe void VIEW_MiniView_OnMouseMove(int x, int y)
        {
            Module1.COpenGLViewerMiniView_OnMouseMove((void*)(CoreHandle + 0x5F5474C), x, y);
            *(byte*)((int)this.controlPointer + 75) = 1;
        }

        /// <summary>
        /// The native handler takes the coordinates first and the wheel delta last, the reverse of
        /// this method's parameter order.
        /// </summary>
        public unsafe void VIEW_MiniView_OnMouseWheel(short zDelta, int x, int y)
        {
            Module1.COpenGLViewerMiniView_OnMouseWheel((void*)(CoreHandle + 0x5F5474C), x, y, zDelta);
        }

        public void VIEW_MiniView_OnTimer()
        {
        }

        /// <summary>
        /// Mold lines are shown through the mount simulation object at CoreHandle + 0x5DDA588, and
        /// the view then renders.
        /// </summary>
        public unsafe void VIEW_Mold_SetShowMoldLine([MarshalAs(UnmanagedType.U1)] bool bShow)
        {
            CDSMEMountSimul* mountSimul = (CDSMEMountSimul*)(CoreHandle + 0x5DDA588);
            Module1.CDSMEMountSimul_ShowFlatnessHoleFlow(mountSimul, bShow);
            this.Render();
        }

        /// <summary>
        /// Reads the flag from the same mount simulation object without rendering.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool VIEW_Mold_GetShowMoldLine()
        {
            CDSMEMountSimul* mountSimul = (CDSMEMountSimul*)(CoreHandle + 0x5DDA588);
            return Module1.CDSMEMountSimul_GetVisibleFlatnessHoleFlow(mountSimul);
        }

        /// <summary>
        /// nodeIdOrder is a flat list of (nodeId, order) pairs. i starts at 1 and steps by 2,
        /// reading items i-1 and i. Example: [10,1,20,2,30] sets (10,1) and (20,2); the last 30 has
        /// no partner, so when i reaches 5 the loop stops. A null array does nothing. An array of
        /// length 0 or 1 sets no segment but still renders and sets mouse select mode.
        /// </summary>
        public unsafe void VIEW_Mold_SetMoldLineSegmentShow(int[] nodeIdOrder, [MarshalAs(UnmanagedType.U1)] bool bShow)
        {
            if (nodeIdOrder != null)
            {
                CDSMEMountSimul* mountSimul = (CDSMEMountSimul*)(CoreHandle + 0x5DDA588);
                int i;
                if (1 < nodeIdOrder.Length)
                {
                    i = 1;
                    do
                    {
                        int nodeId = nodeIdOrder[i - 1];
                        int order = nodeIdOrder[i];
                        Module1.CDSMEMountSimul_SetVisibleFlatnessHoleFlowSegment(mountSimul, nodeId, order, bShow);
                        i += 2;
                    }
                    while (i < nodeIdOrder.Length);
                }

                // The view renders and the control goes back to mouse select mode, in that order.
                this.Render();
                Module1.JalreRexCtrl_SetMouseSelectMode(this.controlPointer);
            }
        }

        /// <summary>
        /// Reads the visibility of one (nodeId, order) pair through
        /// CDSMEMountSimul_GetVisibleFlatnessHoleFlowTexture, with no render.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool VIEW_Mold_GetMoldLineSegmentShow(int nodeId, int order)
        {
            CDSMEMountSimul* mountSimul = (CDSMEMountSimul*)(CoreHandle + 0x5DDA588);
            return Module1.CDSMEMountSimul_GetVisibleFlatnessHoleFlowTexture(mountSimul, nodeId, order);
        }

        /// <summary>
        /// Clears the visibility of every segment, then renders and sets mouse select mode, the
        /// same ending as VIEW_Mold_SetMoldLineSegmentShow.
        /// </summary>
        public unsafe void VIEW_Mold_ResetMoldLineSegmentShow()
        {
            CDSMEMountSimul* mountSimul = (CDSMEMountSimul*)(CoreHandle + 0x5DDA588);
            Module1.CDSMEMountSimul_ClearVisibleFlatnessHoleFlowSegment(mountSimul);
            this.Render();
            Module1.JalreRexCtrl_SetMouseSelectMode(this.controlPointer);
        }

        /// <summary>
        /// Changes the comparison view mode only when LICENSE_IsAuthManagerProduct returns true.
        /// The getter and the other comparison setters don't check the license.
        /// </summary>
        public unsafe void VIEW_MODELCOMPARISON_SetViewMode([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            if (this.LICENSE_IsAuthManagerProduct() == true)
            {
                Module1.COpenGLViewer_FileComparisonSetViewMode(CoreHandle, enable);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool VIEW_MODELCOMPARISON_GetViewMode()
        {
            return Module1.COpenGLViewer_FileComparisonGetViewMode(CoreHandle);
        }

        public unsafe void VIEW_MODELCOMPARISON_SetTolerence(float tolerence)
        {
            Module1.COpenGLViewer_FileComparisonSetTolerence(CoreHandle, tolerence);
        }

        public unsafe float VIEW_MODELCOMPARISON_GetTolerence()
        {
            return Module1.COpenGLViewer_FileComparisonGetTolerence(CoreHandle);
        }

        /// <summary>
        /// mode is cast to COpenGLFileCompare.DISPLAY_TYPE without a range check, so any int
        /// reaches the native side.
        /// </summary>
        public unsafe void VIEW_MODELCOMPARISON_SetDisplayMode(int mode)
        {
            Module1.COpenGLViewer_FileComparisonSetDisplayMode(CoreHandle, (COpenGLFileCompare.DISPLAY_TYPE)mode);
        }

        /// <summary>
        /// The source and target flags go on in the order given, with no render.
        /// </summary>
        public unsafe void VIEW_MODELCOMPARISON_UseOriginalColor([MarshalAs(UnmanagedType.U1)] bool source, [MarshalAs(UnmanagedType.U1)] bool target)
        {
            Module1.COpenGLViewer_UseOriginalColor(CoreHandle, source, target);
        }

        public unsafe void VIEW_MODELCOMPARISON_SetSolidTransparency([MarshalAs(UnmanagedType.U1)] bool use)
        {
            Module1.COpenGLViewer_UseSolidTransaprency(CoreHandle, use);
        }

        public unsafe void VIEW_MODELCOMPARISON_SetWireTransparency([MarshalAs(UnmanagedType.U1)] bool use)
        {
            Module1.COpenGLViewer_UseWireTransaprency(CoreHandle, use);
        }

        /// <summary>
        /// The three Add methods each call a viewer input routine with no arguments and return
        /// nothing, so the points, edges or surfaces come from the viewer.
        /// </summary>
        public unsafe void REFERENCEAXIS_AddBy3Point()
        {
            Module1.COpenGLViewer_ReferenceAxisInput3Pts(CoreHandle);
        }

        public unsafe void REFERENCEAXIS_AddBy2Point1Edge()
        {
            Module1.COpenGLViewer_ReferenceAxisInput2Pts1Edge(CoreHandle);
        }

        public unsafe void REFERENCEAXIS_AddBySurfaceNormal1Edge()
        {
            Module1.COpenGLViewer_ReferenceAxisInput1Surf1Edge(CoreHandle);
        }

        /// <summary>
        /// Sends id only when id is not -1 and selection is true; in every other case it sends -1.
        /// Examples: (5,true) sends 5, (5,false) sends -1, and (-1,true) sends -1.
        /// </summary>
        public unsafe void REFERENCEAXIS_Select(int id, [MarshalAs(UnmanagedType.U1)] bool selection)
        {
            if (id != -1 && selection)
            {
                Module1.COpenGLViewer_ReferenceAxisSelect(CoreHandle, id);
            }
            else
            {
                Module1.COpenGLViewer_ReferenceAxisSelect(CoreHandle, -1);
            }
        }

        public unsafe int REFERENCEAXIS_GetSelected()
        {
            return Module1.COpenGLViewer_ReferenceAxisGetSelectedIndex(CoreHandle);
        }

        /// <summary>
        /// id and the render flag go through unchanged.
        /// </summary>
        public unsafe void REFERENCEAXIS_Activate(int id, [MarshalAs(UnmanagedType.U1)] bool render)
        {
            Module1.COpenGLViewer_ReferenceAxisActivate(CoreHandle, id, render);
        }

        public unsafe int REFERENCEAXIS_GetActivated()
        {
            return Module1.COpenGLViewer_ReferenceAxisGetActivatedIndex(CoreHandle);
        }

        public unsafe void REFERENCEAXIS_Reset()
        {
            Module1.COpenGLViewer_ReferenceAxisReset(CoreHandle);
        }

        public unsafe int OBJECT3D_GetNodeIndex(int id)
        {
            // The lookup runs on CoreHandle plus 0x18. If the id is unknown or the node
            // has no leaf, the result is -1. Otherwise it is the int at offset 0xC of the leaf.
            BstNode* node = Module1.CRMObject3DCtrl_GetNodeById(CoreHandle + 0x18, id);
            if (node == null)
            {
                return -1;
            }

            CRMCad3DNode* leaf = (CRMCad3DNode*)Module1.BstShapeWithAttr_leaf((BstShapeWithAttr*)node);
            if (leaf == null)
            {
                return -1;
            }

            return leaf->m_nIndex;
        }

        /// <summary>
        /// Works like OBJECT3D_GetNodeIndex but looks up a body. It returns -1 when the id is
        /// unknown or the body has no leaf, and otherwise the leaf's m_nIndex.
        /// </summary>
        public unsafe int OBJECT3D_GetBodyIndex(int id)
        {
            BstBody* body = Module1.CRMObject3DCtrl_GetBodyById(CoreHandle + 0x18, id);
            if (body == null)
            {
                return -1;
            }

            CRMCad3DNode* leaf = (CRMCad3DNode*)Module1.BstShapeWithAttr_leaf((BstShapeWithAttr*)body);
            if (leaf == null)
            {
                return -1;
            }

            return leaf->m_nIndex;
        }

        /// <summary>
        /// The control finds the next sibling index for index.
        /// </summary>
        public unsafe int OBJECT3D_GetSiblingIndex(int index)
        {
            return Module1.JalreRexCtrl_GetNextSiblingIndex(this.controlPointer, index);
        }

        /// <summary>
        /// Copies the indices into a native buffer of 4 bytes per int. The control gets the buffer,
        /// the count as uint and four more flags that are all false, and the buffer is freed after
        /// the call. An empty array does nothing, and a null array throws on index.Length.
        /// </summary>
        public unsafe void OBJECT3D_Show(int[] index, [MarshalAs(UnmanagedType.U1)] bool visible)
        {
            int count = index.Length;
            if (count > 0)
            {
                void* buffer = Module1.memalloc((uint)count * 4u);
                for (int i = 0; i < index.Length; i++)
                {
                    *(int*)((int)buffer + i * 4) = index[i];
                }

                // The flag is inverted here: visible true sends false as the fourth argument, and
                // visible false sends true. Changing this flips show and hide for every caller.
                Module1.JalreRexCtrl_SetObjectVisibleByIndexArray(this.controlPointer, (int*)buffer, (uint)index.Length, !visible, false, false, false, false);
                Module1.memfree(buffer);
            }
        }

        /// <summary>
        /// type picks the group. 0 shows or hides all objects, 1 the rigid objects, 2 the fitting
        /// objects. 3 can only hide all, and 4 can only show all. So type 3 with visible true, type
        /// 4 with visible false, and any other type make no visibility call. Every path still
        /// writes 1 to the byte at controlPointer + 52, refreshes and turns auto refresh back on.
        /// </summary>
        public unsafe void OBJECT3D_Show(int type, [MarshalAs(UnmanagedType.U1)] bool visible)
        {
            Module1.SetAutoRefresh(this.controlPointer, false);
            switch (type)
            {
                case 0:
                {
                    if (visible)
                    {
                        Module1.COpenGLViewer_SetEnableVisibleAll(CoreHandle);
                    }
                    else
                    {
                        Module1.COpenGLViewer_SetDisableVisibleAll(CoreHandle);
                    }

                    break;
                }

                case 1:
                {
                    if (visible)
                    {
                        Module1.COpenGLViewer_RigidObjectShowAll(CoreHandle);
                    }
                    else
                    {
                        Module1.COpenGLViewer_RigidObjectHideAll(CoreHandle);
                    }

                    break;
                }

                case 2:
                {
                    if (visible)
                    {
                        // The fitting-object calls take CoreHandle and false, even though they
                        // carry the JalreRexCtrl prefix.
                        Module1.JalreRexCtrl_FittingObjectShowAll(CoreHandle, false);
                    }
                    else
                    {
                        Module1.JalreRexCtrl_FittingObjectHideAll(CoreHandle, false);
                    }

                    break;
                }

                case 3:
                {
                    if (!visible)
                    {
                        Module1.COpenGLViewer_SetDisableVisibleAll(CoreHandle);
                    }

                    break;
                }

                case 4:
                {
                    if (visible)
                    {
                        Module1.COpenGLViewer_SetEnableVisibleAll(CoreHandle);
                    }

                    break;
                }
            }

            *(byte*)((int)this.controlPointer + 52) = 1;
            // The byte at controlPointer + 52 is set before the refresh, and auto refresh is
            // turned back on last.
            Module1.JalreRexCtrl_Refresh(this.controlPointer);
            Module1.SetAutoRefresh(this.controlPointer, true);
        }

        /// <summary>
        /// The animation flag, axis, target, distance and side gap go through unchanged.
        /// </summary>
        public unsafe void OBJECT3D_Disassemble([MarshalAs(UnmanagedType.U1)] bool animation, int axis, int target, float distance, float sideGap)
        {
            Module1.COpenGLViewer_DisassemblyObjects(CoreHandle, animation, axis, target, distance, sideGap);
        }

        /// <summary>
        /// Option 0 clears the flow and upward flags. Option 1 clears upward, then sets flow.
        /// Option 2 clears flow, then sets upward. In each handled case, any clear comes before the
        /// set. Other option values change nothing.
        /// </summary>
        public unsafe void OBJECT3D_DisassemblyOption(int option)
        {
            if (option == 0)
            {
                Module1.COpenGLViewer_ExplodeSetFlow(CoreHandle, false);
                Module1.COpenGLViewer_ExplodeSetUpward(CoreHandle, false);
            }
            else if (option == 1)
            {
                Module1.COpenGLViewer_ExplodeSetUpward(CoreHandle, false);
                Module1.COpenGLViewer_ExplodeSetFlow(CoreHandle, true);
            }
            else if (option == 2)
            {
                Module1.COpenGLViewer_ExplodeSetFlow(CoreHandle, false);
                Module1.COpenGLViewer_ExplodeSetUpward(CoreHandle, true);
            }
        }

        public unsafe void OBJECT3D_DisassemblyClear()
        {
            Module1.COpenGLViewer_ReleaseDisassemblyObjects(CoreHandle);
        }

        /// <summary>
        /// Returns false without a native call when id or index is negative. Otherwise it registers
        /// the node and returns true. The native call takes index before id, the reverse of this
        /// method's parameters.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OBJECT3D_DisassemblySetNode(int id, int index, [MarshalAs(UnmanagedType.U1)] bool recursive)
        {
            if (id < 0)
            {
                return false;
            }
            else if (index < 0)
            {
                return false;
            }
            else
            {
                Module1.COpenGLViewer_DisassemblyObjSet(CoreHandle, index, id, recursive);
                return true;
            }
        }

        /// <summary>
        /// Rendering is off while the explode runs. The native call takes rate before useGroup, the
        /// reverse of this method's parameters.
        /// </summary>
        public unsafe void OBJECT3D_DisassembleBySphereCenterDistanceRate([MarshalAs(UnmanagedType.U1)] bool bAnimation, [MarshalAs(UnmanagedType.U1)] bool useGroup, float rate)
        {
            this.VIEW_EnableRender(false);
            Module1.COpenGLViewer_ExplodeRadiusRadtioAnimation(CoreHandle, bAnimation, rate, useGroup);
            this.VIEW_EnableRender(true);
        }

        /// <summary>
        /// The bytes at controlPointer + 76, 77 and 78 record the box mode, and after each call
        /// exactly one of them is 1. Mode 1 turns on the move box, mode 2 the edge box, and any
        /// other value neither. Before a box is enabled, the other box is disabled if its byte
        /// shows it on. Example: mode 1 while byte 78 is 1 disables the edge box, enables the move
        /// box and leaves 0,1,0.
        /// </summary>
        public unsafe void OBJECT3D_SELECTION_SelectObjectByBox(int mode)
        {
            if (mode == 1)
            {
                if (*(byte*)((int)this.controlPointer + 78) != 0)
                {
                    Module1.COpenGLViewer_EnableEdgeBox(CoreHandle, false);
                }

                Module1.COpenGLViewer_EnableMoveBox(CoreHandle, true);
                *(byte*)((int)this.controlPointer + 76) = 0;
                *(byte*)((int)this.controlPointer + 77) = 1;
                *(byte*)((int)this.controlPointer + 78) = 0;
            }
            else if (mode == 2)
            {
                if (*(byte*)((int)this.controlPointer + 77) != 0)
                {
                    Module1.COpenGLViewer_EnableMoveBox(CoreHandle, false);
                }

                Module1.COpenGLViewer_EnableEdgeBox(CoreHandle, true);
                *(byte*)((int)this.controlPointer + 76) = 0;
                *(byte*)((int)this.controlPointer + 77) = 0;
                *(byte*)((int)this.controlPointer + 78) = 1;
            }
            else
            {
                // The fallback mode disables whichever box its byte marks as on, then sets only
                // byte 76.
                if (*(byte*)((int)this.controlPointer + 77) != 0)
                {
                    Module1.COpenGLViewer_EnableMoveBox(CoreHandle, false);
                }

                if (*(byte*)((int)this.controlPointer + 78) != 0)
                {
                    Module1.COpenGLViewer_EnableEdgeBox(CoreHandle, false);
                }

                *(byte*)((int)this.controlPointer + 76) = 1;
                *(byte*)((int)this.controlPointer + 77) = 0;
                *(byte*)((int)this.controlPointer + 78) = 0;
            }
        }

        /// <summary>
        /// Each index's node gets the selection flag, with true passed for both trailing flags.
        /// When ChangeObjectRenderMode returns false while selecting, the render state is set with
        /// true as its second flag. When it returns true while deselecting, all its flags are
        /// false. The model tree renders once at the end. A null array throws before auto refresh
        /// is turned back on.
        /// </summary>
        public unsafe void OBJECT3D_SELECTION_Select(int[] index, [MarshalAs(UnmanagedType.U1)] bool selection)
        {
            Module1.SetAutoRefresh(this.controlPointer, false);
            int i = 0;
            if (0 < index.Length)
            {
                do
                {
                    int objectIndex = index[i];
                    Module1.CRMCad3DNode_ChangeSelectedState(Module1.JalreRexCtrl_GetNodePtr(this.controlPointer, objectIndex), selection, true, true);
                    if (selection)
                    {
                        if (!Module1.JalreRexCtrl_ChangeObjectRenderMode(this.controlPointer, objectIndex))
                        {
                            Module1.JalreRexCtrl_ChangeObjectRenderState(this.controlPointer, objectIndex, false, true, false, false);
                        }
                    }
                    else if (Module1.JalreRexCtrl_ChangeObjectRenderMode(this.controlPointer, objectIndex))
                    {
                        Module1.JalreRexCtrl_ChangeObjectRenderState(this.controlPointer, objectIndex, false, false, false, false);
                    }

                    i = i + 1;
                }
                while (i < index.Length);
            }

            this.MODELTREE_Render();
            Module1.SetAutoRefresh(this.controlPointer, true);
        }

        /// <summary>
        /// Mode 0 clears every selection. Mode 1 selects all objects through the render call. Mode
        /// 2 first shows every fitting object, then selects them all. Any other mode only renders
        /// the model tree.
        /// </summary>
        public unsafe void OBJECT3D_SELECTION_Select(int mode)
        {
            Module1.SetAutoRefresh(this.controlPointer, false);
            if (mode == 0)
            {
                Module1.JalreRexCtrl_ChangeAllObjectSeletedState(this.controlPointer, false);
            }
            else if (mode == 1)
            {
                Module1.JalreRexCtrl_RenderObjectSeletedAll(this.controlPointer, false);
            }
            else if (mode == 2)
            {
                Module1.COpenGLViewer_ShowAllFittingObject(CoreHandle);
                Module1.JalreRexCtrl_RenderFittingObjectSelectedAll(this.controlPointer, false);
            }

            this.MODELTREE_Render();
            Module1.SetAutoRefresh(this.controlPointer, true);
        }

        /// <summary>
        /// Turns the two corner points into an ordered box: left and top are the smaller x and y,
        /// right and bottom the larger. Example: (100,50) and (20,80) give left 20, top 50, right
        /// 100, bottom 80. bInclude goes through unchanged.
        /// </summary>
        public unsafe void OBJECT3D_SELECTION_SelectByScreenBox(int x1, int y1, int x2, int y2, [MarshalAs(UnmanagedType.U1)] bool bInclude)
        {
            int left;
            if (x1 >= x2)
            {
                left = x2;
            }
            else
            {
                left = x1;
            }

            int top;
            if (y1 >= y2)
            {
                top = y2;
            }
            else
            {
                top = y1;
            }

            int right;
            if (x1 <= x2)
            {
                right = x2;
            }
            else
            {
                right = x1;
            }

            int bottom;
            if (y1 <= y2)
            {
                bottom = y2;
            }
            else
            {
                bottom = y1;
            }

            // The native call receives CoreHandle plus 0xCC4, not CoreHandle itself.
            Module1.COpenGLViewer_SelectObjectByScreenPos(CoreHandle + 0xCC4, left, top, right, bottom, bInclude);
        }

        /// <summary>
        /// Orders the corners in the same way as OBJECT3D_SELECTION_SelectByScreenBox, then calls
        /// the front-object selection on the same CoreHandle + 0xCC4 target.
        /// </summary>
        public unsafe void OBJECT3D_SELECTION_SelectAsFrontViewByScreenBox(int x1, int y1, int x2, int y2, [MarshalAs(UnmanagedType.U1)] bool bInclude)
        {
            int left;
            if (x1 >= x2)
            {
                left = x2;
            }
            else
            {
                left = x1;
            }

            int top;
            if (y1 >= y2)
            {
                top = y2;
            }
            else
            {
                top = y1;
            }

            int right;
            if (x1 <= x2)
            {
                right = x2;
            }
            else
            {
                right = x1;
            }

            int bottom;
            if (y1 <= y2)
            {
                bottom = y2;
            }
            else
            {
                bottom = y1;
            }

            Module1.COpenGLViewer_SelectFrontObjectByScreenPos(CoreHandle + 0xCC4, left, top, right, bottom, bInclude);
        }

        /// <summary>
        /// Colors the selected nodes with the color value passed in, inside background rendering
        /// mode and an auto-refresh pause. The byte at controlPointer + 52 is then set to 1, and
        /// background rendering mode is left on.
        /// </summary>
        public unsafe void OBJECT3D_COLOR_SetColorSelected(uint color)
        {
            Module1.VIEW_CONTROL_BeginBackgroundRenderingMode(CoreHandle);
            Module1.SetAutoRefresh(this.controlPointer, false);
            Module1.COpenGLViewer_SetSelectedNodesColor(CoreHandle, color);
            Module1.SetAutoRefresh(this.controlPointer, true);
            *(byte*)((int)this.controlPointer + 52) = 1;
        }

        /// <summary>
        /// Restores the selected nodes' colors in the same way, but leaves the byte at
        /// controlPointer + 52 unchanged.
        /// </summary>
        public unsafe void OBJECT3D_COLOR_RestoreColorSelected()
        {
            Module1.VIEW_CONTROL_BeginBackgroundRenderingMode(CoreHandle);
            Module1.SetAutoRefresh(this.controlPointer, false);
            Module1.COpenGLViewer_RestoreSelectedNodesColor(CoreHandle);
            Module1.SetAutoRefresh(this.controlPointer, true);
        }

        /// <summary>
        /// Restores the color of every node, with the same background-mode and auto-refresh steps.
        /// </summary>
        public unsafe void OBJECT3D_COLOR_RestoreColorAll()
        {
            Module1.VIEW_CONTROL_BeginBackgroundRenderingMode(CoreHandle);
            Module1.SetAutoRefresh(this.controlPointer, false);
            Module1.COpenGLViewer_RestoreNodesColorAll(CoreHandle);
            Module1.SetAutoRefresh(this.controlPointer, true);
        }

        /// <summary>
        /// An alpha of 0 becomes 1, and the value is then multiplied by 0.01 with no clamp. 50
        /// gives 0.5, 0 gives 0.01, 100 gives 1.0 and 150 gives 1.5. Indices whose node pointer is
        /// null are skipped. A null array throws, leaving auto refresh off.
        /// </summary>
        public unsafe void OBJECT3D_COLOR_SetAlpha(int[] index, int alpha)
        {
            Module1.VIEW_CONTROL_BeginBackgroundRenderingMode(CoreHandle);
            int value;
            if (alpha != 0)
            {
                value = alpha;
            }
            else
            {
                value = 1;
            }

            alpha = value;
            Module1.SetAutoRefresh(this.controlPointer, false);
            int i = 0;
            if (0 < index.Length)
            {
                do
                {
                    int objectIndex = index[i];
                    CRMCad3DNode* node = Module1.JalreRexCtrl_GetNodePtr(this.controlPointer, objectIndex);
                    if (node != null)
                    {
                        Module1.CRMCad3DNode_SetAlphaTransparency(node, true, (float)alpha * 0.01F, true);
                    }

                    i = i + 1;
                }
                while (i < index.Length);
            }

            Module1.SetAutoRefresh(this.controlPointer, true);
            *(byte*)((int)this.controlPointer + 52) = 1;
        }

        /// <summary>
        /// Uses the same mapping as OBJECT3D_COLOR_SetAlpha (0 becomes 1, then multiplied by 0.01),
        /// applied to the selected nodes in one native call.
        /// </summary>
        public unsafe void OBJECT3D_COLOR_SetAlphaSelected(int alpha)
        {
            int value;
            if (alpha != 0)
            {
                value = alpha;
            }
            else
            {
                value = 1;
            }

            alpha = value;
            Module1.VIEW_CONTROL_BeginBackgroundRenderingMode(CoreHandle);
            Module1.SetAutoRefresh(this.controlPointer, false);
            Module1.COpenGLViewer_SetSelectedNodesAlpha(CoreHandle, (float)alpha * 0.01F);
            Module1.SetAutoRefresh(this.controlPointer, true);
            *(byte*)((int)this.controlPointer + 52) = 1;
        }

        /// <summary>
        /// Passes false and 1 to each non-null node to turn its alpha transparency off. Null nodes
        /// are skipped, and the byte at controlPointer + 52 is not written.
        /// </summary>
        public unsafe void OBJECT3D_COLOR_RestoreAlpha(int[] index)
        {
            Module1.VIEW_CONTROL_BeginBackgroundRenderingMode(CoreHandle);
            Module1.SetAutoRefresh(this.controlPointer, false);
            int i = 0;
            if (0 < index.Length)
            {
                do
                {
                    int objectIndex = index[i];
                    CRMCad3DNode* node = Module1.JalreRexCtrl_GetNodePtr(this.controlPointer, objectIndex);
                    if (node != null)
                    {
                        Module1.CRMCad3DNode_SetAlphaTransparency(node, false, 1f, true);
                    }

                    i = i + 1;
                }
                while (i < index.Length);
            }

            Module1.SetAutoRefresh(this.controlPointer, true);
        }

        /// <summary>
        /// Restores transparency on the selected nodes only, with no per-index loop.
        /// </summary>
        public unsafe void OBJECT3D_COLOR_RestoreAlphaSelected()
        {
            Module1.VIEW_CONTROL_BeginBackgroundRenderingMode(CoreHandle);
            Module1.SetAutoRefresh(this.controlPointer, false);
            Module1.COpenGLViewer_RestoreSelectedNodeTransparency(CoreHandle);
            Module1.SetAutoRefresh(this.controlPointer, true);
        }

        /// <summary>
        /// Restores transparency on all nodes in one native call.
        /// </summary>
        public unsafe void OBJECT3D_COLOR_RestoreAlphaAll()
        {
            Module1.VIEW_CONTROL_BeginBackgroundRenderingMode(CoreHandle);
            Module1.SetAutoRefresh(this.controlPointer, false);
            Module1.COpenGLViewer_RestoreNodesTransparencyAll(CoreHandle);
            Module1.SetAutoRefresh(this.controlPointer, true);
        }

        /// <summary>
        /// Restores color and then transparency for all nodes in a single auto-refresh pause. It
        /// makes the same two native calls as OBJECT3D_COLOR_RestoreColorAll and
        /// OBJECT3D_COLOR_RestoreAlphaAll.
        /// </summary>
        public unsafe void OJBECT3D_COLOR_Restore()
        {
            Module1.VIEW_CONTROL_BeginBackgroundRenderingMode(CoreHandle);
            Module1.SetAutoRefresh(this.controlPointer, false);
            Module1.COpenGLViewer_RestoreNodesColorAll(CoreHandle);
            Module1.COpenGLViewer_RestoreNodesTransparencyAll(CoreHandle);
            Module1.SetAutoRefresh(this.controlPointer, true);
        }

        /// <summary>
        /// Restores the selected nodes through COpenGLViewer_RestoreSelectedNodesResource, inside
        /// background rendering mode and an auto-refresh pause.
        /// </summary>
        public unsafe void OJBECT3D_COLOR_RestoreSelected()
        {
            Module1.VIEW_CONTROL_BeginBackgroundRenderingMode(CoreHandle);
            Module1.SetAutoRefresh(this.controlPointer, false);
            Module1.COpenGLViewer_RestoreSelectedNodesResource(CoreHandle);
            Module1.SetAutoRefresh(this.controlPointer, true);
        }
    }
}
