/*
 * Wraps native 2D drawing-view calls for the JalreRex class: each public method marshals its
 * arguments and forwards them to a Module1 function, mostly against addresses formed by adding
 * fixed offsets to CoreHandle. Canvas objects are reached in two steps: an id is turned into an
 * index by CD2DWnd_Canvas_FindObjectIndexByID, then the index into a CD2DWnd_Objects pointer by
 * CD2DWnd_Canvas_GetObjectAt. Some members then call native setters, while others read or write
 * fields at fixed byte offsets. Strings are copied into unmanaged UTF-16 memory for the duration
 * of one call. Some methods follow a change with Drawing2D_RefreshWindow or JalreRexCtrl_Redraw,
 * and the rest leave repainting to the caller.
 */
using System;
using System.Runtime.InteropServices;


namespace JalreRexNETInterop
{
    public unsafe partial class JalreRex : IDisposable
    {
        /// <summary>
        /// Byte offsets into a native CD2DWnd_Objects record, used by the pointer reads and writes
        /// below. Changing one makes those methods read or write a different byte of the record.
        /// The underline and strikethrough fields sit at adjacent single bytes.
        /// </summary>
        private const int ObjectD3DObjectIdOffset = 4;
        private const int ObjectUnderLinedOffset = 17216;
        private const int ObjectStrikethroughOffset = 17217;
        private const int ObjectRoundDrawScaleOffset = 17228;
        private const int ObjectLineThicknessOffset = 17244;
        private const int ObjectItemScaleOffset = 17520;

        /// <summary>
        /// Recomputed from CoreHandle on every access, so it always follows the current CoreHandle
        /// value. The result is an int address handed to native calls, not a managed object.
        /// </summary>
        private int View2DObjectList
        {
            get { return CoreHandle + View2DOffset; }
        }

        /// <summary>
        /// Target for Drawing2D_RefreshWindow; the methods that repaint pass this address rather
        /// than CoreHandle.
        /// </summary>
        private int View2DWindow
        {
            get { return CoreHandle + Redraw2DOffset; }
        }

        /// <summary>
        /// Passed to every CD2DWnd_Control_* call in this file, including the authority, user id
        /// and mirror calls, not only the gap-measurement ones.
        /// </summary>
        private int View2DGapMeasurementCtrl
        {
            get { return CoreHandle + Model2DOffset; }
        }

        /// <summary>
        /// Unlike the other view addresses, this one adds a literal instead of a named offset. It
        /// is used only by the CDSMEMountSimul_* calls.
        /// </summary>
        private int View2DMountSimulationCtrl
        {
            get { return CoreHandle + 98411912; }
        }

        public void Drawing2D_Set2DViewCreateGapMeasureData()
        {
            // Sets the gap-measure creation state on the control, then repaints the 2D window so
            // the change shows.
            Module1.CD2DWnd_Control_SetCreateGapMeasureData(View2DGapMeasurementCtrl);
            Module1.Drawing2D_RefreshWindow(View2DWindow);
        }

        public void Drawing2D_Set2DViewCreateGapMeasureOffsetData()
        {
            Module1.CD2DWnd_Control_SetCreateGapMeasureOffsetData(View2DGapMeasurementCtrl);
            Module1.Drawing2D_RefreshWindow(View2DWindow);
        }

        /// <summary>
        /// The folder flag is always passed as true. The return value is the id that Drawing2D_CreateNewGroupOrFolder produces.
        /// </summary>
        public int Drawing2D_Set2DViewCreateWithFolder(string szTitle)
        {
            // The unmanaged copy lives until FreeHGlobal below, so it is freed only after the
            // native call has returned and the id has been captured.
            IntPtr ptr = Marshal.StringToHGlobalUni(szTitle);
            char* title = (char*)ptr.ToPointer();

            int id = Module1.Drawing2D_CreateNewGroupOrFolder(CoreHandle, true, title);
            Marshal.FreeHGlobal(ptr);
            return id;
        }

        /// <summary>
        /// Each of these creation and selection wrappers passes one fixed mode code to Drawing2D_Set2DViewMeasureMode.
        /// Changing a code changes which native mode runs.
        /// </summary>
        public void Drawing2D_Set2DViewCreateWithLevelMeasurePoint()
        {
            Module1.Drawing2D_Set2DViewMeasureMode(CoreHandle, 10004);
        }

        public void Drawing2D_Set2DViewCreateWithLevelMeasureCrossPoint()
        {
            Module1.Drawing2D_Set2DViewMeasureMode(CoreHandle, 10005);
        }

        public void Drawing2D_Set2DViewCreateWithMeasureLengthByXAxisWithBracket()
        {
            Module1.Drawing2D_Set2DViewMeasureMode(CoreHandle, 10012);
        }

        public void Drawing2D_Set2DViewCreateWithMeasureLengthByYAxisWithBracket()
        {
            Module1.Drawing2D_Set2DViewMeasureMode(CoreHandle, 10013);
        }

        public void Drawing2D_Set2DViewSelectWithMeasurePointBasePosition()
        {
            Module1.Drawing2D_Set2DViewMeasureMode(CoreHandle, 10001);
        }

        // 도면화 한다(선택된 수준측량점의 실측점을 기준점으로 사용)
        public void Drawing2D_Set2DViewSelectWithMeasureLevelPointBasePosition()
        {
            Module1.Drawing2D_Set2DViewMeasureMode(CoreHandle, 10002);
        }

        public void Drawing2D_Set2DViewCreateWithSelectMeasureLevelPointBasePosition()
        {
            Module1.Drawing2D_Set2DViewMeasureMode(CoreHandle, 10003);
        }

        public void Drawing2D_Set2DViewCreateWithMeasureModelEdgeExpand()
        {
            Module1.Drawing2D_Set2DViewMeasureMode(CoreHandle, 10007);
        }

        public void Drawing2D_Set2DViewMoveWithMeasureModelSamePosition()
        {
            Module1.Drawing2D_Set2DViewMeasureMode(CoreHandle, 10009);
        }

        public void Drawing2D_Release2DViewSelectModelWithMeasurePointBasePosition()
        {
            // The currently selected object's id is looked up as an index. A negative index skips
            // the reset, the release and the refresh.
            int index = Module1.CD2DWnd_Canvas_FindObjectIndexByID(View2DObjectList, Module1.CD2DWnd_Canvas_GetSelectedObjectID(View2DObjectList));
            if (index >= 0)
            {
                CD2DWnd_Objects* selectedObject = Module1.CD2DWnd_Canvas_GetObjectAt(View2DObjectList, index);
                if (selectedObject != null)
                {
                    // CD2DWnd_Objects_ResetWorkMode runs before CD2DWnd_Objects_ReleaseBasePositionSelect on the same selected object, and Drawing2D_RefreshWindow refreshes the
                    // window after both.
                    Module1.CD2DWnd_Objects_ResetWorkMode(selectedObject);
                    Module1.CD2DWnd_Objects_ReleaseBasePositionSelect(selectedObject);
                    Module1.Drawing2D_RefreshWindow(View2DWindow);
                }
            }
        }

        /// <summary>
        /// Forwards the flag unchanged; no refresh follows.
        /// </summary>
        public void Drawing2D_Set2DViewRulerByCreate3DWithISPlane(bool bAddRuler)
        {
            Module1.Drawing2D_SetRulerByCreate3DWithISPlane(CoreHandle, bAddRuler);
        }

        public void Drawing2D_Set2DViewCreateObjectWithCP0()
        {
            // The three CP wrappers pass their suffix plus one: CP0 sends 1, CP1 sends 2 and CP2
            // sends 3.
            Module1.Drawing2D_Set2DViewCreateObjectWithCP(CoreHandle, 1);
        }

        public void Drawing2D_Set2DViewCreateObjectWithCP1()
        {
            Module1.Drawing2D_Set2DViewCreateObjectWithCP(CoreHandle, 2);
        }

        public void Drawing2D_Set2DViewCreateObjectWithCP2()
        {
            Module1.Drawing2D_Set2DViewCreateObjectWithCP(CoreHandle, 3);
        }

        /// <summary>
        /// The id is mapped to an index by Drawing2D_GetObjectIndexByID, and the index goes to Drawing2D_ShowObjectByIndex together with the show
        /// flag.
        /// </summary>
        public void Drawing2D_ShowObjectBy2DView(int nID, bool show)
        {
            int nIndex = Module1.Drawing2D_GetObjectIndexByID(CoreHandle, nID);
            if (show)
            {
                Module1.Drawing2D_ShowObjectByIndex(CoreHandle, nIndex, true);
            }
            else
            {
                Module1.Drawing2D_ShowObjectByIndex(CoreHandle, nIndex, false);
            }
        }

        /// <summary>
        /// The selection is mapped to a list index through CD2DWnd_Canvas_GetSelectedObjectID and CD2DWnd_Canvas_FindObjectIndexByID. When no index or no object
        /// is found, the result stays 0.0.
        /// </summary>
        public float Drawing2D_GetSelectedObjectScaleBy2DView()
        {
            float fScale = 0.0f;

            int nIndex = Module1.CD2DWnd_Canvas_FindObjectIndexByID(View2DObjectList, Module1.CD2DWnd_Canvas_GetSelectedObjectID(View2DObjectList));
            if (nIndex >= 0)
            {
                CD2DWnd_Objects* selectedObject = Module1.CD2DWnd_Canvas_GetObjectAt(View2DObjectList, nIndex);
                if (selectedObject != null)
                    fScale = *(float*)((byte*)selectedObject + ObjectItemScaleOffset);
            }
            return fScale;
        }

        // 도면화 템플릿 경로 삽입
        public void Drawing2D_Set2DViewDefaultTemplate(string path)
        {
            // Same string pattern as the other wrappers: copy, pass the char pointer, then free
            // once the call returns.
            IntPtr ptr = Marshal.StringToHGlobalUni(path);
            char* templatePath = (char*)ptr.ToPointer();

            Module1.Drawing2D_SetDefaultTemplate(CoreHandle, templatePath);
            Marshal.FreeHGlobal(ptr);
        }

        // 정의된 지정번호의 도면화 템플릿 삽입
        public void Drawing2D_Set2DViewDefaultTemplate(int nTemplet)
        {
            // This overload selects a template by number instead of by path.
            Module1.Drawing2D_SetDefaultTemplate(CoreHandle, nTemplet);
        }

        // 도면화 템플릿 그리기
        public void Drawing2D_Draw2DViewTemplate(string path, int x, int y, int horizontalAnchor, int verticalAnchor)
        {
            IntPtr ptr = Marshal.StringToHGlobalUni(path);
            char* templatePath = (char*)ptr.ToPointer();

            // Both anchors are shifted down by one before the call, so an anchor of 1 reaches the
            // native side as 0 and an anchor of 3 as 2.
            Module1.Drawing2D_DrawTemplate(CoreHandle, templatePath, x, y, horizontalAnchor - 1, verticalAnchor - 1);
            Marshal.FreeHGlobal(ptr);
        }

        // 도면화 템플릿 그리기
        public void Drawing2D_Draw2DViewTemplate(string path, int x, int y)
        {
            IntPtr ptr = Marshal.StringToHGlobalUni(path);
            char* templatePath = (char*)ptr.ToPointer();

            // This overload passes only the position, with no anchor arguments.
            Module1.Drawing2D_DrawTemplate(CoreHandle, templatePath, x, y);
            Marshal.FreeHGlobal(ptr);
        }

        // 도면화 템플릿 그리기
        public void Drawing2D_Draw2DViewTemplate(string path)
        {
            IntPtr ptr = Marshal.StringToHGlobalUni(path);
            char* templatePath = (char*)ptr.ToPointer();

            // Passes -1 for both coordinates in place of a caller-given position.
            Module1.Drawing2D_DrawTemplate(CoreHandle, templatePath, -1, -1);
            Marshal.FreeHGlobal(ptr);
        }

        public void Drawing2D_RemoveEmptyTemplateBorders()
        {
            // Both the float and the int argument are fixed here, and the window is repainted
            // afterwards.
            Module1.CD2DWnd_Canvas_RemoveEmptyTemplateBorders(View2DObjectList, 0.1f, 0);
            Module1.Drawing2D_RefreshWindow(View2DWindow);
        }

        public void Drawing2D_Set2DViewTemplateMark(string standardImageFile, string reverseImageFile)
        {
            // Two separate unmanaged copies are made, and both stay alive until the native call
            // returns.
            IntPtr standardPtr = Marshal.StringToHGlobalUni(standardImageFile);
            char* standardImage = (char*)standardPtr.ToPointer();

            IntPtr reversePtr = Marshal.StringToHGlobalUni(reverseImageFile);
            char* reverseImage = (char*)reversePtr.ToPointer();

            Module1.Drawing2D_SetTemplateMark(CoreHandle, standardImage, reverseImage);
            Marshal.FreeHGlobal(standardPtr);
            Marshal.FreeHGlobal(reversePtr);
        }

        public void Drawing2D_ExportCurrentModelToDWG(string fileName, int fileVersion)
        {
            // When JalreRexCtrl_CanExportDWG reports false, nothing is exported and the caller gets no error.
            if (!Module1.JalreRexCtrl_CanExportDWG(controlPointer))
                return;

            // 2010 is the starting value, so any fileVersion outside 0 to 5 leaves it unchanged.
            // For example, 3 selects _RELEASE2018, while 7 or -1 export as _RELEASE2010.
            OPENGL_EXPORT2D_DWG_VERSION eVersion = OPENGL_EXPORT2D_DWG_VERSION._RELEASE2010;

            IntPtr ptr = Marshal.StringToHGlobalUni(fileName);
            char* exportPath = (char*)ptr.ToPointer();

            switch (fileVersion)
            {
                case 0: eVersion = OPENGL_EXPORT2D_DWG_VERSION._RELEASE2010; break;
                case 1: eVersion = OPENGL_EXPORT2D_DWG_VERSION._RELEASE2013; break;
                case 2: eVersion = OPENGL_EXPORT2D_DWG_VERSION._RELEASE2016; break;
                case 3: eVersion = OPENGL_EXPORT2D_DWG_VERSION._RELEASE2018; break;
                case 4: eVersion = OPENGL_EXPORT2D_DWG_VERSION._RELEASE2020; break;
                case 5: eVersion = OPENGL_EXPORT2D_DWG_VERSION._RELEASE2022; break;
            }
            // The enum is passed as its int value.
            Module1.Drawing2D_ExportToDWG(CoreHandle, exportPath, (int)eVersion);
            Marshal.FreeHGlobal(ptr);
        }

        public void Drawing2D_Set2DViewPointGapByFinish()
        {
            // Sends the REVIEW_ADD_END command with a zero value and a zero flag. No refresh
            // follows here, unlike the gap-data setters above.
            Module1.CD2DWnd_Control_SendGapMeasureCmd(View2DGapMeasurementCtrl, CD2DWnd_Control.RM_D2DCTRL_GAPMEASURE_CMD.RM_D2DCTRL_GAPMEASURE_REVIEW_ADD_END, 0.0f, 0);
        }

        public int Drawing2D_Get2DViewPointGapByAxis()
        {
            return Module1.CD2DWnd_Control_GetPointGapAxis(View2DGapMeasurementCtrl);
        }

        public int Drawing2D_Get2DViewPointGapDataCurrentNum()
        {
            return Module1.CD2DWnd_Control_GetPointGapDataCurrentNum(View2DGapMeasurementCtrl);
        }

        public void Drawing2D_Set2DViewSelect3DObjectWithIResultSection(bool bSet)
        {
            // The setter repaints the window, but the getter below only reads the value.
            Module1.Drawing2D_SetSelect3DObjectWithIResultSection(CoreHandle, bSet);
            Module1.Drawing2D_RefreshWindow(View2DWindow);
        }

        public bool Drawing2D_Get2DViewSelect3DObjectWithIResultSection()
        {
            return Module1.Drawing2D_GetSelect3DObjectWithIResultSection(CoreHandle);
        }

        public void Drawing2D_Set2DViewSelect3DObjectEctelecSimulIndex(int ectelecSimulIndex)
        {
            // Stored without a refresh; the getter below returns the value through
            // Drawing2D_GetSelect3DObjectEctelecSimulIndex.
            Module1.Drawing2D_SetSelect3DObjectEctelecSimulIndex(CoreHandle, ectelecSimulIndex);
        }

        public int Drawing2D_Get2DViewSelect3DObjectEctelecSimulIndex()
        {
            return Module1.Drawing2D_GetSelect3DObjectEctelecSimulIndex(CoreHandle);
        }

        public void Drawing2D_Set2DViewTextUnderLine(int nID, bool bEnable)
        {
            // The index is not checked here, so only a null result from CD2DWnd_Canvas_GetObjectAt
            // skips the call.
            int nIndex = Module1.CD2DWnd_Canvas_FindObjectIndexByID(View2DObjectList, nID);
            CD2DWnd_Objects* obj = Module1.CD2DWnd_Canvas_GetObjectAt(View2DObjectList, nIndex);
            if (obj != null)
            {
                Module1.CD2DWnd_Objects_SetUnderLined(obj, bEnable);
            }
        }

        public bool Drawing2D_Get2DViewTextUnderLine(int nID)
        {
            bool bEnable = false;
            int nIndex = Module1.CD2DWnd_Canvas_FindObjectIndexByID(View2DObjectList, nID);
            CD2DWnd_Objects* obj = Module1.CD2DWnd_Canvas_GetObjectAt(View2DObjectList, nIndex);
            if (obj != null)
            {
                // Reads the same byte that Drawing2D_SetUnderLined writes directly: any nonzero
                // value counts as true.
                bEnable = *((byte*)obj + ObjectUnderLinedOffset) != 0;
            }
            return bEnable;
        }

        public void Drawing2D_SetMeasureObjectMirrorBy2DView(int objectID, bool bMirrorX, bool bMirrorY, bool bMirrorZ)
        {
            int objectList = View2DObjectList;
            int objectIndex = Module1.CD2DWnd_Canvas_FindObjectIndexByID(objectList, objectID);
            CD2DWnd_Objects* obj = Module1.CD2DWnd_Canvas_GetObjectAt(objectList, objectIndex);
            if (obj == null)
                return;

            // The control receives the object's own id, read from byte 4 of the record, and not
            // the objectID the caller passed. The two ids differ, so the lookup through the list is
            // required.
            Module1.CD2DWnd_Control_SetMeasureObjectMirror(View2DGapMeasurementCtrl, *(int*)((byte*)obj + ObjectD3DObjectIdOffset), bMirrorX, bMirrorY, bMirrorZ);
            Module1.Drawing2D_RefreshWindow(View2DWindow);
        }

        public void Drawing2D_Set2DViewTFAngleBy3DObject(int objID, float fAngleT, float fAngleF)
        {
            int objectList = View2DObjectList;
            int objectIndex = Module1.CD2DWnd_Canvas_FindObjectIndexByID(objectList, objID);
            CD2DWnd_Objects* obj = Module1.CD2DWnd_Canvas_GetObjectAt(objectList, objectIndex);
            if (obj == null)
                return;

            // Both angles go to the native setter as given, and no refresh follows.
            Module1.CD2DWnd_Objects_SetTFAngle(obj, fAngleT, fAngleF);
        }

        /// <summary>
        /// The handle is read before the buffer is reset, so a nonzero handle is released through
        /// FreeBuffer first. A zero handle skips the release, but the reset below still runs.
        /// </summary>
        public void Drawing2D_ClearExport2DWGByISPlaneBlockInfo()
        {
            // The buffer record is addressed by byte offsets from its start: a 4-byte handle at
            // 16, and 8-byte values at 0 and 8. After this method they read 0, 0 and -1.
            ResourceBuffer* blockInfo = (ResourceBuffer*)((byte*)controlPointer + 368);
            uint blockHandle = *(uint*)((byte*)blockInfo + 16);
            if (blockHandle != 0)
            {
                Module1.FreeBuffer(blockHandle);
            }
            *(int*)((byte*)blockInfo + 16) = 0;
            *(long*)blockInfo = 0L;
            *(long*)((byte*)blockInfo + 8) = -1L;
        }

        public float Drawing2D_Get2DViewObjectItemRoundScale(int objID)
        {
            int objectList = View2DObjectList;
            int objectIndex = Module1.CD2DWnd_Canvas_FindObjectIndexByID(objectList, objID);
            CD2DWnd_Objects* obj = Module1.CD2DWnd_Canvas_GetObjectAt(objectList, objectIndex);
            if (obj == null)
            {
                // A missing object returns 0, which looks the same as an object whose stored round
                // scale is 0.
                return 0;
            }
            return *(float*)((byte*)obj + ObjectRoundDrawScaleOffset);
        }

        public void Drawing2D_Set2DViewObjectItemRoundScale(int objID, float fRoundDrawScale)
        {
            int objectList = View2DObjectList;
            int objectIndex = Module1.CD2DWnd_Canvas_FindObjectIndexByID(objectList, objID);
            CD2DWnd_Objects* obj = Module1.CD2DWnd_Canvas_GetObjectAt(objectList, objectIndex);
            if (obj == null)
            { 
                return;
            }
            *(float*)((byte*)obj + ObjectRoundDrawScaleOffset) = fRoundDrawScale;
        }

        public void Drawing2D_Set2DViewObjectItemLineThickness(int objID, float fThickness)
        {
            int objectList = View2DObjectList;
            int objectIndex = Module1.CD2DWnd_Canvas_FindObjectIndexByID(objectList, objID);
            CD2DWnd_Objects* obj = Module1.CD2DWnd_Canvas_GetObjectAt(objectList, objectIndex);
            if (obj == null)
            {
                return;
            }
            *(float*)((byte*)obj + ObjectLineThicknessOffset) = fThickness;
        }

        public bool Drawing2D_Is2DViewObjectEditAuthorityUser(int objID, int authorityType)
        {
            int objectList = View2DObjectList;
            int objectIndex = Module1.CD2DWnd_Canvas_FindObjectIndexByID(objectList, objID);
            // Unlike the field setters, this method checks the index itself. It then passes the
            // index, not the id, to CD2DWnd_Control_IsEditAuthorityUser.
            if (objectIndex < 0) return false;
            return Module1.CD2DWnd_Control_IsEditAuthorityUser(View2DGapMeasurementCtrl, objectIndex, authorityType);
        }

        public void Drawing2D_Set2DViewAuthorityUserType(int userType)
        {
            // The int is cast to the enum without a range check; in C#, an out-of-range value
            // passes through the cast without an exception.
            Module1.CD2DWnd_Control_SetAuthorityUserType(View2DGapMeasurementCtrl, (CD2DWnd_Control.RM_D2DCTRL_EDIT_AUTHORITY_USER_TYPE)userType);
        }

        public void Drawing2D_Set2DViewControlUserID(string szUserID)
        {
            IntPtr ptr = Marshal.StringToHGlobalUni(szUserID);
            char* userId = (char*)ptr.ToPointer();

            // The user id string is copied, passed and freed in the same way as the other string
            // arguments.
            Module1.CD2DWnd_Control_SetUserID(View2DGapMeasurementCtrl, userId);
            Marshal.FreeHGlobal(ptr);
        }

        public void Drawing2D_SetStrikethrough(int objID, bool bStrikethrough)
        {
            int objectList = View2DObjectList;
            int objectIndex = Module1.CD2DWnd_Canvas_FindObjectIndexByID(objectList, objID);
            CD2DWnd_Objects* obj = Module1.CD2DWnd_Canvas_GetObjectAt(objectList, objectIndex);
            // A C# bool occupies one byte, so the write below touches only the byte at
            // ObjectStrikethroughOffset.
            if (obj == null) return;
            *(bool*)((byte*)obj + ObjectStrikethroughOffset) = bStrikethrough;
        }

        /// <summary>
        /// Writes the underline byte directly, while Drawing2D_Set2DViewTextUnderLine goes through
        /// CD2DWnd_Objects_SetUnderLined. Neither this setter nor the other direct field writers call Drawing2D_RefreshWindow, so no repaint is
        /// requested here.
        /// </summary>
        public void Drawing2D_SetUnderLined(int objID, bool bUnderLined)
        {
            int objectList = View2DObjectList;
            int objectIndex = Module1.CD2DWnd_Canvas_FindObjectIndexByID(objectList, objID);
            CD2DWnd_Objects* obj = Module1.CD2DWnd_Canvas_GetObjectAt(objectList, objectIndex);
            if (obj == null) return;
            *(bool*)((byte*)obj + ObjectUnderLinedOffset) = bUnderLined;
        }

        public void Drawing2D_AddGeoAutoCreateLevelMeasurePoints(bool bBevelRootgap)
        {
            // Forwards the flag unchanged; neither a refresh nor a redraw follows.
            Module1.Drawing2D_AutoCreateLevelMeasurePoints(CoreHandle, bBevelRootgap);
        }

        /// <summary>
        /// Each wrapper fixes one code for Drawing2D_AddGeoLevelMeasurePoint. The codes are not contiguous: 3 is never used and
        /// pick data uses 100.
        /// </summary>
        public void Drawing2D_AddGeoLevelMeasurePointByPoints()
        {
            Module1.Drawing2D_AddGeoLevelMeasurePoint(CoreHandle, 0);
        }

        public void Drawing2D_AddGeoLevelMeasurePointBySurface()
        {
            Module1.Drawing2D_AddGeoLevelMeasurePoint(CoreHandle, 1);
        }

        public void Drawing2D_AddGeoLevelMeasurePointByLineCross()
        {
            Module1.Drawing2D_AddGeoLevelMeasurePoint(CoreHandle, 2);
        }

        public void Drawing2D_AddGeoLevelMeasurePointByLine2SurfaceCross()
        {
            Module1.Drawing2D_AddGeoLevelMeasurePoint(CoreHandle, 4);
        }

        public void Drawing2D_AddGeoLevelMeasurePointBy3SurfaceCross()
        {
            Module1.Drawing2D_AddGeoLevelMeasurePoint(CoreHandle, 5);
        }

        public void Drawing2D_AddGeoLevelMeasurePointByCircleCenter()
        {
            Module1.Drawing2D_AddGeoLevelMeasurePoint(CoreHandle, 6);
        }

        public void Drawing2D_AddGeoLevelMeasurePointByOffsetPos()
        {
            Module1.Drawing2D_AddGeoLevelMeasurePoint(CoreHandle, 7);
        }

        public void Drawing2D_AddGeoLevelMeasurePointPickData()
        {
            Module1.Drawing2D_AddGeoLevelMeasurePoint(CoreHandle, 100);
        }

        public void Drawing2D_AddGeoMoveLevelMeasureDesignPointByRefEdge()
        {
            // The three design-point move wrappers take no arguments beyond CoreHandle and request
            // no repaint.
            Module1.Drawing2D_MoveLevelMeasureDesignPointByRefEdge(CoreHandle);
        }

        public void Drawing2D_AddGeoMoveLevelMeasureDesignPointByCircleEdge()
        {
            Module1.Drawing2D_MoveLevelMeasureDesignPointByCircleEdge(CoreHandle);
        }

        public void Drawing2D_AddGeoMoveLevelMeasureDesignPointByRefAxis()
        {
            Module1.Drawing2D_MoveLevelMeasureDesignPointByRefAxis(CoreHandle);
        }

        public void Drawing2D_SetLevelMeasurePointOption(int pointKind, bool bPoint3DMeasure, 
            bool bPointVerticalMeasure, bool bPointStepMeasure, bool bPointDesignMeasure, bool bPointLevel,
            bool bWeldShrinkage, bool bRootGap)
        {
            // The arguments are forwarded in the same order they are declared; swapping two bools
            // would swap the options they set.
            Module1.Drawing2D_SetNewLevelMeasurePointOption(CoreHandle, pointKind, bPoint3DMeasure,
                bPointVerticalMeasure, bPointStepMeasure, bPointDesignMeasure, bPointLevel, bWeldShrinkage, bRootGap);
        }

        public void Drawing2D_UpdateLevelMeasurePointOption(int reviewID, bool bPoint3DMeasure,
            bool bPointVerticalMeasure, bool bPointStepMeasure, bool bPointDesignMeasure, bool bPointLevel)
        {
            // It takes a reviewID instead of a pointKind and has no weld shrinkage or root gap
            // flags.
            Module1.Drawing2D_UpdateLevelMeasureReviewPointOption(CoreHandle, reviewID, bPoint3DMeasure, 
                bPointVerticalMeasure, bPointStepMeasure, bPointDesignMeasure, bPointLevel);
        }

        public void Drawing2D_SetLevelMeasureVerticalPointOption(bool bLeft, bool bRight,
            bool bBack, bool bFront, bool bBottom, bool bTop)
        {
            // The six side flags are passed in the order left, right, back, front, bottom, top.
            Module1.Drawing2D_SetLevelMeasureVerticalOption(CoreHandle, bLeft, bRight, bBack, bFront, bBottom, bTop);
        }

        public void Drawing2D_SetMountSimulMode(bool bEnable)
        {
            // Unlike the other mount-simulation calls, this one is not followed by
            // JalreRexCtrl_Redraw.
            Module1.CDSMEMountSimul_SetSimulMode(View2DMountSimulationCtrl, bEnable);
        }

        /// <summary>
        /// The result id is taken before JalreRexCtrl_Redraw runs on the control, and it is returned unchanged.
        /// </summary>
        public int Drawing2D_CreateMountSimulSectionResult()
        {
            int nResultID = Module1.Drawing2D_AddMountSimulSectionResult(CoreHandle);

            Module1.JalreRexCtrl_Redraw(controlPointer);
            return nResultID;
        }

        /// <summary>
        /// Every mount-simulation change below is followed by JalreRexCtrl_Redraw on the control pointer.
        /// </summary>
        public void Drawing2D_ShowSingleBlockTolArrow(bool bBaseBlock, bool bShow)
        {
            Module1.CDSMEMountSimul_ShowSingleBlockTolArrow(View2DMountSimulationCtrl, bBaseBlock, bShow);

            Module1.JalreRexCtrl_Redraw(controlPointer);
        }

        public void Drawing2D_ShowSingleBlockTolArrowByDistance(bool bBaseBlock, bool bShow, float fDistanceLimit)
        {
            Module1.CDSMEMountSimul_ShowSingleBlockTolArrowByDistance(View2DMountSimulationCtrl, bBaseBlock, bShow, fDistanceLimit);

            Module1.JalreRexCtrl_Redraw(controlPointer);
        }

        public void Drawing2D_ShowSingleBlockTolArrowByReview(int reviewID, int linkReviewID, bool bShow) 
        {
            Module1.CDSMEMountSimul_ShowSingleBlockTolArrowByReview(View2DMountSimulationCtrl, reviewID, linkReviewID, bShow);

            Module1.JalreRexCtrl_Redraw(controlPointer);
        }

        public int Drawing2D_AddMountSimulMeasurePtFromDesignPt(int nReviewID)
        {
            // The new id is captured before the redraw and returned as the native call produced
            // it.
            int nID = Module1.CDSMEMountSimul_AddMeasurePtFromDesignPt(View2DMountSimulationCtrl, nReviewID);

            Module1.JalreRexCtrl_Redraw(controlPointer);
            return nID;
        }

        public int Drawing2D_AddMountSimulCopyPointFromCPData(int nReviewID)
        {
            // Passes -1 as the third argument after the review id.
            int nID = Module1.CDSMEMountSimul_AddCopyPointFromCPData(View2DMountSimulationCtrl, nReviewID, -1);

            Module1.JalreRexCtrl_Redraw(controlPointer);
            return nID;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Release runs only for an explicit Dispose; a call with disposing false does nothing.
            if (disposing)
            {
                Release();
            }
        }

        public void Dispose()
        {
            // Disposes with true, then tells the GC to skip finalization for this instance.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }   
}
