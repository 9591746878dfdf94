/*
 * Wraps a native rendering core behind managed methods for avatar path playback, key-frame
 * animation, material creation and a 2D drawing view of canvases and annotation objects. Every
 * method forwards to a static Module1 entry. It passes either the raw controlPointer or
 * CoreHandle, the int read 16 bytes into that block; most 2D calls add one of the fixed offsets to
 * CoreHandle to pick the native sub-object they act on. Callers address objects by ID, so most
 * per-object methods first turn the ID into an index, then the index into a CD2DWnd_Objects
 * pointer, and read or write its fields in place. Strings cross the boundary as UTF-16 copies in
 * unmanaged memory that are freed right after the call, and many methods that change the 2D view
 * finish with a SetCursorRedraw request.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace JalreRexNETInterop {

    public unsafe partial class JalreRex : IDisposable {

        // Native core offsets: ------
        private const int View2DOffset = 1443144;
        /// <summary>
        /// Each offset is added to CoreHandle with plain int arithmetic to form the first argument
        /// of a 2D call. View2DOffset is used by the canvas, pick and object lookups,
        /// Redraw2DOffset only by SetCursorRedraw, Background2DOffset by the background colour
        /// call, ScrollBar2DOffset by the view reset, Model2DOffset by the create-mode query, 3D
        /// transform and table calls, and RenderLine2DOffset by the line multiply call.
        /// </summary>
        private const int Redraw2DOffset = 1419296;
        private const int Background2DOffset = 1419304;
        private const int ScrollBar2DOffset = 1419480;
        private const int Model2DOffset = 98386416;
        private const int RenderLine2DOffset = 98385840;

        private int CoreHandle {
            // Dereferences a 32-bit int 16 bytes past controlPointer on every access, so each call
            // sees the value currently stored there; controlPointer must point to a live block of
            // at least 20 bytes before any method using this property runs.
            get { return *(int*)((byte*)controlPointer + 16); }
        }

        // Avatar: -------------------

        #region public bool AVATARPATH_IsPlaying ()

        public bool AVATARPATH_IsPlaying () {

            // All avatar path calls take CoreHandle rather than controlPointer and return the
            // native result without any conversion.
            return Module1.AvatarPath_IsPlaying(CoreHandle);
        }

        #endregion


        #region public void AVATARPATH_Play(int tickStartPosition)


        public void AVATARPATH_Play(int tickStartPosition)
        {

            // The start tick is forwarded unchanged, with no range check on the managed side.
            Module1.AvatarPath_Play(CoreHandle, tickStartPosition);
        }

        #endregion


        #region public void AVATARPATH_Stop()

        public void AVATARPATH_Stop () {

            Module1.AvatarPath_Stop(CoreHandle);
        }

        #endregion


        #region public int AVATARPATH_Pause()

        public int AVATARPATH_Pause () {

            // Returns the native int as given; ANIMATION_Pause, by contrast, yields a float and
            // goes through controlPointer.
            return Module1.AvatarPath_Pause(CoreHandle);
        }

        #endregion


        #region public void AVATARPATH_Rewind()

        public void AVATARPATH_Rewind () {

            Module1.AvatarPath_Rewind(CoreHandle);
        }

        #endregion


        #region public int AVATARPATH_TickPosition()

        public int AVATARPATH_TickPosition () {

            // Reports the current tick of avatar playback; the tick-based counterpart of
            // AVATARPATH_ShowAvatarPositionTick.
            return Module1.AvatarPath_GetTickPosition(CoreHandle);
        }

        #endregion


        #region public int AVATARPATH_AnimationTime()

        public int AVATARPATH_AnimationTime () {
            // Passes back the native animation time for the avatar path as an int, unlike the
            // float times used by the key-frame animation methods below.
            return Module1.AvatarPath_GetAnimationTime(CoreHandle);
        }

        #endregion


        #region public void AVATARPATH_ShowAvatarPositionIndex(int index)


        public void AVATARPATH_ShowAvatarPositionIndex(int index)
        {

            // Positions the avatar by an index into its path, whereas
            // AVATARPATH_ShowAvatarPositionTick positions it by tick; both pass the value through
            // unchecked.
            Module1.AvatarPath_ShowAvatarPositionIndex(CoreHandle, index);
        }

        #endregion


        #region public void AVATARPATH_ShowAvatarPositionTick(int tick)


        public void AVATARPATH_ShowAvatarPositionTick(int tick)
        {

            // The tick value goes straight to the native side, so out-of-range ticks are handled
            // there, not here.
            Module1.AvatarPath_ShowAvatarPositionTick(CoreHandle, tick);
        }
        #endregion

        // Animation: ----------------

        #region public void ANIMATION_Delete(int id)

        public void ANIMATION_Delete(int id) {
            // The key-frame animation methods pass controlPointer directly, except
            // ANIMATION_SetAnimationTimeLength, which uses CoreHandle.
            Module1.DeleteAnimation(controlPointer, id);
        }

        #endregion


        #region public void ANIMATION_Clear()

        public void ANIMATION_Clear () {
            Module1.ClearAnimations(controlPointer);
        }

        #endregion


        #region public void ANIMATION_Select(int id)

        public void ANIMATION_Select (int id) {
            Module1.SelectAnimation(controlPointer, id);
        }

        #endregion


        #region public void ANIMATION_Start(bool bCurrentPosition, float fTime)

        public void ANIMATION_Start (bool bCurrentPosition, float fTime) {
            // bCurrentPosition and fTime are forwarded as a pair; any choice between them is made
            // natively.
            Module1.StartAnimation(controlPointer, bCurrentPosition, fTime);
        }

        #endregion


        #region public float ANIMATION_Pause()

        public float ANIMATION_Pause () {
            return Module1.PauseAnimation(controlPointer);
        }

        #endregion


        #region public int ANIMATION_AddKey(float fTime, bool bUseCamera, bool bUseModel)

        public int ANIMATION_AddKey (float fTime, bool bUseCamera, bool bUseModel) {
            // Returns the native key ID, which is the value ANIMATION_CopyKey, ANIMATION_MoveKey
            // and ANIMATION_DeleteKey expect as their key argument.
            return Module1.AddAnimationKey(controlPointer, fTime, bUseCamera, bUseModel);
        }

        #endregion


        #region public int ANIMATION_CopyKey(float fTime, int keyid)

        public int ANIMATION_CopyKey (float fTime, int keyid) {
            // Copies the key keyid to time fTime and returns whatever ID the native call produces
            // for the copy.
            return Module1.CopyAnimationKey(controlPointer, fTime, keyid);
        }

        #endregion


        #region public void ANIMATION_MoveKey(int keyid, float fTime)

        public void ANIMATION_MoveKey (int keyid, float fTime) {
            // Argument order is key first, then time, the reverse of ANIMATION_CopyKey's parameter
            // order.
            Module1.MoveAnimationKey(controlPointer, keyid, fTime);
        }

        #endregion


        #region public void ANIMATION_DeleteKey(int id)

        public void ANIMATION_DeleteKey (int id) {
            Module1.DeleteAnimationKey(controlPointer, id);
        }

        #endregion


        #region public void ANIMATION_SetCurrentPlayingTime(float fTime)


        public void ANIMATION_SetCurrentPlayingTime(float fTime)
        {

            Module1.SetCurrentPlayingTime(controlPointer, fTime);
        }

        #endregion


        #region public float ANIMATION_GetCurrentPlayingTime()


        public float ANIMATION_GetCurrentPlayingTime()
        {
            // Reads the playing time through controlPointer; the setter above writes it through
            // the same pointer.
            return Module1.GetCurrentPlayingTime(controlPointer);
        }

        #endregion


        #region public float ANIMATION_GetAnimationTimeLength()


        public float ANIMATION_GetAnimationTimeLength()
        {

            // The getter uses controlPointer with GetAnimationTimeLength, while the setter below
            // uses CoreHandle with Animation_SetAnimationTimeLength, so the two go through
            // different native entries.
            return Module1.GetAnimationTimeLength(controlPointer);
        }

        #endregion


        #region public void ANIMATION_SetAnimationTimeLength(float fTime)


        public void ANIMATION_SetAnimationTimeLength(float fTime)
        {

            Module1.Animation_SetAnimationTimeLength(CoreHandle, fTime);
        }

        #endregion


        #region public void ANIMATION_SetAniKeyAnimationUseCameraKeyMode(int nUseCameraKey)


        public void ANIMATION_SetAniKeyAnimationUseCameraKeyMode(int nUseCameraKey)
        {

            // The mode is an int passed through untouched; no value set is enforced here.
            Module1.SetUseCameraKey(controlPointer, nUseCameraKey);
        }

        #endregion


        #region public void ANIMATION_SetAniKeyAnimationRepeatMode(int nRepeat)


        public void ANIMATION_SetAniKeyAnimationRepeatMode(int nRepeat)
        {

            // The repeat mode is forwarded as an int with no validation on this side.
            Module1.SetAnimationRepeatMode(controlPointer, nRepeat);
        }

        #endregion


        #region public void ANIMATION_SetShowAnimationMoveLine(int bShow)


        public void ANIMATION_SetShowAnimationMoveLine(int bShow)
        {

            // Although named like a flag, bShow is an int and any value reaches the native call.
            Module1.SetShowAnimationMoveLine(controlPointer, bShow);
        }

        #endregion


        #region public void ANIMATION_SetCurrentAniKeyAnimation(float fTime)


        public void ANIMATION_SetCurrentAniKeyAnimation(float fTime)
        {

            Module1.SetCurrentAniKeyAnimation(controlPointer, fTime);
        }

        #endregion


        #region public void ANIMATION_SetAniKeyAnimationShowEffectMoveAxis(int nAxis)


        public void ANIMATION_SetAniKeyAnimationShowEffectMoveAxis(int nAxis)
        {

            // Setter paired with ANIMATION_GetAniKeyAnimationShowEffectMoveAxis; the axis number
            // is not range checked.
            Module1.SetShowEffectMoveAxis(controlPointer, nAxis);
        }

        #endregion


        #region public int ANIMATION_GetAniKeyAnimationShowEffectMoveAxis()


        public int ANIMATION_GetAniKeyAnimationShowEffectMoveAxis()
        {

            return Module1.GetShowEffectMoveAxis(controlPointer);
        }

        #endregion


        #region public void ANIMATION_SetAniKeyAnimationShowEffectTimeLength(float fSecondLength)


        public void ANIMATION_SetAniKeyAnimationShowEffectTimeLength(float fSecondLength)
        {

            // Stores the effect duration as given; read back with
            // ANIMATION_GetAniKeyAnimationShowEffectTimeLength.
            Module1.SetShowEffectTimeLength(controlPointer, fSecondLength);
        }

        #endregion


        #region public float ANIMATION_GetAniKeyAnimationShowEffectTimeLength()


        public float ANIMATION_GetAniKeyAnimationShowEffectTimeLength()
        {

            return Module1.GetShowEffectTimeLength(controlPointer);
        }

        #endregion


        #region public void ANIMATION_SetAniKeyAnimationShowEffectMoveLength(float fMoveLength)


        public void ANIMATION_SetAniKeyAnimationShowEffectMoveLength(float fMoveLength)
        {

            // Forwards to SetMoveLength, whose native name drops the ShowEffect part used by the
            // wrapper.
            Module1.SetMoveLength(controlPointer, fMoveLength);
        }

        #endregion


        #region public float ANIMATION_GetAniKeyAnimationShowEffectMoveLength()


        public float ANIMATION_GetAniKeyAnimationShowEffectMoveLength()
        {

            return Module1.GetMoveLength(controlPointer);
        }

        #endregion


        #region public int ANIMATION_GetAniKeyAnimationNumber()


        public int ANIMATION_GetAniKeyAnimationNumber()
        {

            // Together with ANIMATION_GetAniKeyAnimationID, this lets a caller walk the keys by
            // index and collect their IDs.
            return Module1.GetAnimationKeyCount(controlPointer);
        }

        #endregion


        #region public int ANIMATION_GetAniKeyAnimationID(int index)


        public int ANIMATION_GetAniKeyAnimationID(int index)
        {

            // Maps a position in the key list to the key ID used by the other key methods.
            return Module1.GetAnimationKeyId(controlPointer, index);
        }

        #endregion



        // Object3D: -----------------

        #region public int OBJECT3D_MATERIAL_Add(Bitmap bitmap, Bitmap bump)


        public int OBJECT3D_MATERIAL_Add(Bitmap bitmap, Bitmap bump)
        {

            // The caller keeps ownership of both Bitmap objects and disposes them after this
            // returns.
            return Module1.OBJECT3D_MATERIAL_Add(controlPointer, bitmap, bump);
        }


        public int OBJECT3D_MATERIAL_Add(Bitmap bitmap)
        {

            // Single-image variant with no bump map; the result is the native material ID.
            return Module1.OBJECT3D_MATERIAL_Add(controlPointer, bitmap);
        }


        public int OBJECT3D_MATERIAL_Add(string path, string bumpPath)
        {

            // Returns -1 when the main image file is absent; File.Exists also returns false for a
            // null or empty path, so those give -1 as well.
            if ( !File.Exists(path) ) return -1;

            Bitmap bitmap = new Bitmap(path);
            int nID;

            // A missing, null or empty bump path is not an error: the material is then created
            // from the main image alone.
            if ( !File.Exists(bumpPath) ) {

                nID = Module1.OBJECT3D_MATERIAL_Add(controlPointer, bitmap);

            } else {

                Bitmap bump = new Bitmap(bumpPath);

                nID = Module1.OBJECT3D_MATERIAL_Add(controlPointer, bitmap, bump);
                // The bump bitmap is disposed once the native call has returned, so the native
                // side must already have taken what it needs from it.
                bump.Dispose();
            }
            // The main bitmap is released on both branches before the ID is returned.
            bitmap.Dispose();


            return nID;
        }


        public int OBJECT3D_MATERIAL_Add(string path)
        {

            // Same -1 sentinel as the two-path overload when the image file does not exist.
            if ( !File.Exists(path) ) return -1;

            Bitmap bitmap = new Bitmap(path);

            int nID = Module1.OBJECT3D_MATERIAL_Add(controlPointer, bitmap);
            // Disposed after the native add, matching the two-path overload.
            bitmap.Dispose();
            return nID;
        }

        #endregion


        #region public int OBJECT3D_MATERIAL_Copy(int id)


        public int OBJECT3D_MATERIAL_Copy(int id)
        {

            // Material copy and delete go through CoreHandle, while the add overloads use
            // controlPointer.
            return Module1.OBJECT3D_MATERIAL_Copy(CoreHandle, id);
        }

        #endregion


        #region public void OBJECT3D_MATERIAL_Delete(int id)


        public void OBJECT3D_MATERIAL_Delete(int id)
        {

            Module1.OBJECT3D_MATERIAL_Delete(CoreHandle, id);
        }

        #endregion

        // 2D Drawing: ---------------
        #region public int Drawing2D_AddCanvasBy2DView(int width, int height)


        public int Drawing2D_AddCanvasBy2DView(int width, int height)
        {

            // The canvas index comes from the view handle, and a redraw is requested before it is
            // returned so the new canvas appears.
            int canvasIdx = Module1.Drawing2D_AddCanvasBy2DView(CoreHandle + View2DOffset, width, height);
            Module1.Drawing2D_SetCursorRedraw(CoreHandle + Redraw2DOffset);

            return canvasIdx;
        }

        #endregion


        #region public void Drawing2D_RemoveCanvasBy2DView(int canvasIdx, bool bDelObjectsinCanvas)


        public void Drawing2D_RemoveCanvasBy2DView(int canvasIdx, bool bDelObjectsinCanvas)
        {

            // bDelObjectsinCanvas is forwarded to decide what happens to the canvas's objects; a
            // redraw follows.
            Module1.Drawing2D_RemoveCanvasBy2DView(CoreHandle + View2DOffset, canvasIdx, bDelObjectsinCanvas);
            Module1.Drawing2D_SetCursorRedraw(CoreHandle + Redraw2DOffset);
        }


        public void Drawing2D_RemoveCanvasBy2DView()
        {

            // Parameterless native removal on the view handle, followed by the same redraw
            // request.
            Module1.Drawing2D_RemoveCanvasBy2DView(CoreHandle + View2DOffset);
            Module1.Drawing2D_SetCursorRedraw(CoreHandle + Redraw2DOffset);
        }

        #endregion


        #region public void Drawing2D_SetSelectCanvasBy2DView(int canvasIdx)


        public void Drawing2D_SetSelectCanvasBy2DView(int canvasIdx)
        {

            // Selecting a canvas changes what is shown, so a redraw follows; the getter below does
            // not redraw.
            Module1.Drawing2D_SelectCanvasBy2DView(CoreHandle + View2DOffset, canvasIdx);
            Module1.Drawing2D_SetCursorRedraw(CoreHandle + Redraw2DOffset);
        }

        #endregion


        #region public int Drawing2D_GetSelectCanvasBy2DView()


        public int Drawing2D_GetSelectCanvasBy2DView()
        {

            return Module1.Drawing2D_GetSelectedCanvasBy2DView(CoreHandle + View2DOffset);
        }

        #endregion


        #region public int Drawing2D_SetCanvasTitle(string title)


        public int Drawing2D_SetCanvasTitle(string title)
        {

            char* ch;
            // Copies the title into unmanaged memory as a null-terminated UTF-16 string; the
            // pointer is valid only until FreeHGlobal two lines later.
            System.IntPtr ptr = Marshal.StringToHGlobalUni(title);
            ch = (char*)ptr.ToPointer();

            // The returned title ID is the handle that Drawing2D_DeleteCanvasTitle and
            // Drawing2D_EditCanvasTitle take.
            int titleId = Module1.Drawing2D_CanvasSetTitle(CoreHandle, ch);
            Marshal.FreeHGlobal(ptr);
            return titleId;
        }

        #endregion


        #region public void Drawing2D_DeleteCanvasTitle(int titleId)


        public void Drawing2D_DeleteCanvasTitle(int titleId)
        {

            Module1.Drawing2D_CanvasDeleteTitle(CoreHandle, titleId);
        }

        #endregion


        #region public void Drawing2D_EditCanvasTitle(int titleIdx, string title)


        public void Drawing2D_EditCanvasTitle(int titleIdx, string title)
        {

            char* ch;
            System.IntPtr ptr = Marshal.StringToHGlobalUni(title);
            ch = (char*)ptr.ToPointer();

            // Same native name as the add call, but this overload also takes the title index and
            // replaces that title's text.
            Module1.Drawing2D_CanvasSetTitle(CoreHandle, titleIdx, ch);
            Marshal.FreeHGlobal(ptr);
        }

        #endregion


        #region public void Drawing2D_SetCanvasResetViewPos(int nCanvasIdx)


        public void Drawing2D_SetCanvasResetViewPos(int nCanvasIdx)
        {

            // This is the only call that targets the scroll bar sub-object, then it asks for a
            // redraw.
            Module1.Drawing2D_SetCanvasResetViewPos(CoreHandle + ScrollBar2DOffset, nCanvasIdx);
            Module1.Drawing2D_SetCursorRedraw(CoreHandle + Redraw2DOffset);
        }

        #endregion


        #region public int Drawing2D_Get2DViewPickObject(int X, int Y)


        public int Drawing2D_Get2DViewPickObject(int X, int Y)
        {

            // A negative native index means nothing lies under (X, Y), and -1 is returned for it.
            int selectedObjectIndex = Module1.Drawing2D_2DViewPickedObjectIndex(CoreHandle + View2DOffset, X, Y);

            if ( selectedObjectIndex < 0 )
                return -1;

            // The index is resolved to the object so that its ID, not the index, reaches the
            // caller.
            CD2DWnd_Objects* selectedObj = Module1.Drawing2D_SelectObjectByIndex(CoreHandle + View2DOffset, selectedObjectIndex);

            return selectedObj->m_ID;
        }

        #endregion


        #region public bool Drawing2D_Update2DViewPickEditText(int X, int Y, bool bEditText)


        public bool Drawing2D_Update2DViewPickEditText(int X, int Y, bool bEditText)
        {

            bool bTextUpdated = Module1.Drawing2D_Update2DViewPickEditText(CoreHandle + View2DOffset, X, Y, bEditText);

            // A redraw is requested only when editing was asked for and the native call reports a
            // text change; a plain pick never redraws.
            if (bEditText && bTextUpdated) Module1.Drawing2D_SetCursorRedraw(CoreHandle + Redraw2DOffset);

            return bTextUpdated;
        }

        #endregion


        #region public int Drawing2D_Is2DViewCreateMode()


        public int Drawing2D_Is2DViewCreateMode()
        {

            // The native bool is turned into 1 or 0 for callers that expect an int.
            return Module1.Drawing2D_Is2DViewCreateMode(CoreHandle + Model2DOffset) ? 1 : 0;
        }

        #endregion


        #region public void Drawing2D_Set2DViewBackgroundReverse(bool bEnable)


        public void Drawing2D_Set2DViewBackgroundReverse(bool bEnable)
        {

            // Both branches set all three colour components to one value, 1.0 when enabled and 0.1
            // otherwise, and a redraw follows either way.
            if ( bEnable )
                Module1.Drawing2D_2DViewBackgroundColor(CoreHandle + Background2DOffset, 1.0f, 1.0f, 1.0f);
            else
                Module1.Drawing2D_2DViewBackgroundColor(CoreHandle + Background2DOffset, 0.1f, 0.1f, 0.1f);

            Module1.Drawing2D_SetCursorRedraw(CoreHandle + Redraw2DOffset);
        }

        #endregion


        #region public void Drawing2D_UndoFrom2DView()


        public void Drawing2D_UndoFrom2DView()
        {

            // Undo, redo and the undo-point call below request no redraw of their own.
            Module1.Drawing2D_UndoFrom2DView(CoreHandle + View2DOffset);
        }

        #endregion


        #region public void Drawing2D_RedoFrom2DView()


        public void Drawing2D_RedoFrom2DView()
        {

            Module1.Drawing2D_RedoFrom2DView(CoreHandle + View2DOffset);
        }

        #endregion


        #region public void Drawing2D_AddUndoRedoFrom2DView()


        public void Drawing2D_AddUndoRedoFrom2DView()
        {

            Module1.Drawing2D_AddUndoRedoFrom2DView(CoreHandle + View2DOffset);
        }

        #endregion


        #region public void Drawing2D_Set2DViewCreateObjectWithDetailView()


        public void Drawing2D_Set2DViewCreateObjectWithDetailView()
        {

            // Each create-mode method differs only in the fixed mode number it passes to
            // Drawing2D_Set2DViewCreateObjectMode on CoreHandle.
            Module1.Drawing2D_Set2DViewCreateObjectMode(CoreHandle, 3002);
        }

        #endregion


        #region public void Drawing2D_Set2DViewCreateObjectWithShipGrid()


        public void Drawing2D_Set2DViewCreateObjectWithShipGrid()
        {

            Module1.Drawing2D_Set2DViewCreateObjectMode(CoreHandle, 108);
        }

        #endregion


        #region public int Drawing2DGet2DViewTableRowNum()


        public int Drawing2DGet2DViewTableRowNum()
        {

            CD2DWnd_Objects* pObject = Module1.Drawing2D_Get2DViewTable(CoreHandle + View2DOffset);
            // With no table object, the row count is reported as 0 instead of failing.
            if ( pObject == null ) return 0;

            // The row count is read directly from the native table structure inside the object.
            return pObject->m_Table.m_nRowNum;
        }

        #endregion


        #region public int Drawing2DGet2DViewTablecolumnNum()


        public int Drawing2DGet2DViewTablecolumnNum()
        {

            CD2DWnd_Objects* pObject = Module1.Drawing2D_Get2DViewTable(CoreHandle + View2DOffset);
            if ( pObject == null ) return 0;

            // The column count comes from the row that m_pRow points to, so a table without rows
            // reports 0 columns.
            SD2DWND_OBJECTS_TABLE_ROW* pRow = pObject->m_Table.m_pRow;
            if ( pRow == null ) return 0;

            return pRow->m_nColumnNum;
        }

        #endregion


        #region public string Drawing2D_GetObjectAllinfoBy2DView()


        public string Drawing2D_GetObjectAllinfoBy2DView()
        {

            // Collects one record per visible object into a single string for the caller to split.
            StringBuilder sb = new StringBuilder();

            int index = 0;

            do {

                // Every index from 0 to 4095 is probed, 4096 lookups in all, so objects at higher
                // indexes never appear in the result.
                CD2DWnd_Objects* pObject = Module1.Drawing2D_SelectObjectByIndex(CoreHandle + View2DOffset, index);

                // Skips null slots, objects of type 1002, objects with m_bUse equal to 0 and
                // objects with m_bErase set; the same filter is used by
                // Drawing2D_GetObjectinfoBy2DView.
                if ( pObject != null && pObject->m_nObjectType != 1002 && pObject->m_bUse != 0 && pObject->m_bErase == 0 ) {

                    // Nine fields joined by '§': index, ID, type, 3D state, measurement mode, work
                    // mode, title, and the resource and selected flags reduced to 0 or 1; a flag
                    // value of 5 prints as 1.
                    string ret = string.Format
                    (
                                        "{0}§{1}§{2}§{3}§{4}§{5}§{6}§{7}§{8}",
                                        index,
                                        pObject->m_ID,
                                        pObject->m_nObjectType,
                                        pObject->m_nState_3D,
                                        pObject->m_nMeasurementMode,
                                        pObject->m_nWorkMode,
                                        new string(pObject->m_szTitle),
                                        pObject->m_bResource == 0 ? 0 : 1,
                                        pObject->m_bSelected == 0 ? 0 : 1
                    );

                    // '↕' separates records and is added only before the second and later ones, so
                    // two objects give "rec0↕rec1" with no trailing separator.
                    if ( sb.Length > 0 )
                        sb.Append("↕");

                    sb.Append(ret);
                }

                ++index;

            } while ( index < 4096 );


            // The result is an empty string when no object passes the filter.
            return sb.ToString();
        }

        #endregion


        #region public string Drawing2D_GetObjectinfoBy2DView(int nID)


        public string Drawing2D_GetObjectinfoBy2DView(int nID)
        {

            StringBuilder sb = new StringBuilder();

            // The index found from the ID is both used for the lookup and written as the record's
            // first field.
            int index = Module1.Drawing2D_SelectObjectIndexByID(CoreHandle + View2DOffset, nID);

            CD2DWnd_Objects* pObject = Module1.Drawing2D_SelectObjectByIndex(CoreHandle + View2DOffset, index);
            // Each rejection returns the still-empty builder, so a caller sees "" for a missing,
            // type 1002, unused or erased object.
            if ( pObject == null ) return sb.ToString();

            if ( pObject->m_nObjectType == 1002 ) return sb.ToString();
            if ( pObject->m_bUse == 0 ) return sb.ToString();
            if ( pObject->m_bErase != 0 ) return sb.ToString();

            // The record layout matches the list method, so both results can be parsed the same
            // way.
            sb.AppendFormat
            (
                            "{0}§{1}§{2}§{3}§{4}§{5}§{6}§{7}§{8}",
                            index,
                            pObject->m_ID,
                            pObject->m_nObjectType,
                            pObject->m_nState_3D,
                            pObject->m_nMeasurementMode,
                            pObject->m_nWorkMode,
                            new string(pObject->m_szTitle),
                            pObject->m_bResource == 0 ? 0 : 1,
                            pObject->m_bSelected == 0 ? 0 : 1
            );

            return sb.ToString();
        }

        #endregion


        #region public void Drawing2D_Update2DViewObject(int nID, string szTitle)


        public void Drawing2D_Update2DViewObject(int nID, string szTitle)
        {

            // Resolves the ID through Drawing2D_FindObjectIndexByID on the bare CoreHandle, not
            // the view-handle lookup used by the getters.
            int index = Module1.Drawing2D_FindObjectIndexByID(CoreHandle, nID);
            System.IntPtr ptr = Marshal.StringToHGlobalUni(szTitle);
            char* ch = (char*)ptr.ToPointer();

            Module1.Drawing2D_2DViewChangedText(CoreHandle, index, ch);
            // The text copy is freed right after the native change call, so the pointer is not
            // valid after it returns.
            Marshal.FreeHGlobal(ptr);
        }

        #endregion


        #region public void Drawing2D_DeleteSelectedObjectBy2DView()


        public void Drawing2D_DeleteSelectedObjectBy2DView()
        {

            // Deletion through CoreHandle asks for no redraw, unlike
            // Drawing2D_Delete2DViewMeasureObjectWithSelect3DObj.
            Module1.Drawing2D_DeleteSelectedObjectBy2DView(CoreHandle);
        }


        public void Drawing2D_DeleteObjectBy2DView(int nID)
        {

            // The ID is turned into an index first, because the native delete takes an index.
            int nObjIdx = Module1.Drawing2D_FindObjectIndexByID(CoreHandle, nID);
            Module1.Drawing2D_DeleteObjectBy2DView(CoreHandle, nObjIdx);
        }


        public void Drawing2D_DeleteAllObjectBy2DView()
        {

            Module1.Drawing2D_DeleteAllObjectBy2DView(CoreHandle);
        }


        public void Drawing2D_DeleteAllNonObjectBy2DView()
        {

            Module1.Drawing2D_DeleteAllNonObjectBy2DView(CoreHandle);
        }


        public void Drawing2D_Delete2DViewMeasureObjectWithSelect3DObj()
        {

            // Drops the view's working object and then asks for a redraw.
            Module1.Drawing2D_DestroyWorkingObjectBy2DView(CoreHandle + View2DOffset);
            Module1.Drawing2D_SetCursorRedraw(CoreHandle + Redraw2DOffset);
        }

        #endregion


        #region public void Drawing2D_SelectObjectBy2DView(int nID, int select)


        public void Drawing2D_SelectObjectBy2DView(int nID, int select)
        {

            bool bSelected;

            // Only select == 1 selects; 0, 2 or -1 all pass false and deselect.
            int nObjIdx = Module1.Drawing2D_FindObjectIndexByID(CoreHandle, nID);
            bSelected = select == 1;

            Module1.Drawing2D_SelectObjectBy2DView(CoreHandle, nObjIdx, bSelected);
        }


        public void Drawing2D_SelectAllObjectBy2DView()
        {

            // The same call is made with the second argument true and then false, so both settings
            // of that flag get the selected state.
            Module1.Drawing2D_SelectAllObjectBy2DView(CoreHandle, true, true);
            Module1.Drawing2D_SelectAllObjectBy2DView(CoreHandle, false, true);
        }


        public void Drawing2D_UnselectAllObjectBy2DView()
        {

            // Mirror of Drawing2D_SelectAllObjectBy2DView with the third argument false, again for
            // both settings of the second argument.
            Module1.Drawing2D_SelectAllObjectBy2DView(CoreHandle, true, false);
            Module1.Drawing2D_SelectAllObjectBy2DView(CoreHandle, false, false);
        }


        public void Drawing2D_ShowAllObjectBy2DView()
        {

            // Shows objects for both settings of the second argument, in the same pairing as the
            // select-all calls.
            Module1.Drawing2D_ShowAllObjectBy2DView(CoreHandle, true, true);
            Module1.Drawing2D_ShowAllObjectBy2DView(CoreHandle, false, true);
        }


        public void Drawing2D_HideAllObjectBy2DView()
        {

            // Hides objects for both settings of the second argument.
            Module1.Drawing2D_ShowAllObjectBy2DView(CoreHandle, true, false);
            Module1.Drawing2D_ShowAllObjectBy2DView(CoreHandle, false, false);
        }

        #endregion


        #region public void Drawing2D_Set2DViewDeleteWithMeasureModelEdge()


        public void Drawing2D_Set2DViewDeleteWithMeasureModelEdge()
        {

            // Uses the shared mode setter even though the method name speaks of deletion.
            Module1.Drawing2D_Set2DViewCreateObjectMode(CoreHandle, 4006);
        }

        #endregion


        #region public void Drawing2D_Set2DViewMoveWithMeasureModelOffsetMove()


        public void Drawing2D_Set2DViewMoveWithMeasureModelOffsetMove()
        {

            // Uses the shared mode setter even though the method name speaks of moving.
            Module1.Drawing2D_Set2DViewCreateObjectMode(CoreHandle, 10008);
        }

        #endregion


        #region public void Drawing2D_SetSelected3DRotateBy2DView()


        public void Drawing2D_SetSelected3DRotateBy2DView()
        {

            // Passes an angle of 0, unlike the angle overload below, which converts degrees.
            Module1.Drawing2D_Set3DModelRotateBy2DView(CoreHandle + Model2DOffset, 0f);
        }


        public void Drawing2D_SetSelected3DRotateAngleBy2DView(float fAngle)
        {

            const float pi = 3.141592f;

            // Degrees become radians: 90 gives 90 × 3.141592 / 180 ≈ 1.570796, computed in double
            // and cast to float.
            Module1.Drawing2D_Set3DModelRotateBy2DView(CoreHandle + Model2DOffset, (float)(fAngle * (double)pi / 180.0));
        }

        #endregion


        #region public void Drawing2D_SetSelected3DMirrorBy2DView(bool useAxisX, bool useAxisY)


        public void Drawing2D_SetSelected3DMirrorBy2DView(bool useAxisX, bool useAxisY)
        {

            // The two axis flags are forwarded as given, on the model handle.
            Module1.Drawing2D_Set3DModelMirrorBy2DView(CoreHandle + Model2DOffset, useAxisX, useAxisY);
        }


        public void Drawing2D_RescaleAll3DObjectBy2DView(float fScale)
        {

            // Rescales all 3D objects, while the next method passes the factor to the call for the
            // selected object only.
            Module1.Drawing2D_Set3DObjectRescaleBy2DView(CoreHandle + Model2DOffset, fScale);
        }


        public void Drawing2D_RescaleSel3DObjectBy2DView(float fScale)
        {

            Module1.Drawing2D_Set3DSelectedObjectRescaleBy2DView(CoreHandle + Model2DOffset, fScale);
        }


        public void Drawing2D_RescaleObjectBy2DView(int nID, float fScale)
        {

            // The index is looked up through the view handle but passed to a model-handle call.
            int nObjIdx = Module1.Drawing2D_SelectObjectIndexByID(CoreHandle + View2DOffset, nID);

            Module1.Drawing2D_SelectedObjectRescaleBy2DView(CoreHandle + Model2DOffset, nObjIdx, fScale);
        }


        public int Drawing2D_GetCurrentWork3DObjectBy2DView()
        {

            // Returns an object ID, not an index, straight from the view.
            return Module1.Drawing2D_GetCurrentWorkObjectID(CoreHandle + View2DOffset);
        }


        public void Drawing2D_UnselectCurrentWorkObjectBy2DView()
        {

            // Clears the view's current work object without requesting a redraw.
            Module1.Drawing2D_SetCurrentWorkObjectIDNULL(CoreHandle + View2DOffset);
        }

        #endregion


        #region public uint Drawing2D_Get2DViewObjectItemColor(int objID)


        public uint Drawing2D_Get2DViewObjectItemColor(int objID)
        {

            int view2D = CoreHandle + View2DOffset;
            // Same ID to index to pointer lookup chain as the other per-object accessors that
            // follow.
            int objIdx = Module1.Drawing2D_SelectObjectIndexByID(view2D, objID);

            CD2DWnd_Objects* theObj = Module1.Drawing2D_SelectObjectByIndex(view2D, objIdx);

            if ( theObj == null ) {
                // A missing object reads as colour 0, the same value as a black object.
                return 0;
            }

            // Each float component is scaled by 255 and truncated, so 0.5 gives 127; in an
            // unchecked context a value above 1.0 wraps, for example 1.2 gives 306 and then 50.
            byte blue = ( byte)( int)( theObj->m_fColorBlue * 255.0);
            byte green = ( byte)( int)( theObj->m_fColorGreen * 255.0);
            byte red = ( byte)( int)( theObj->m_fColorRed * 255.0);

            // Packs blue into bits 16 to 23, green into 8 to 15 and red into 0 to 7: red 1.0,
            // green 0.5, blue 0 gives 0x007FFF.
            return ( ( UInt32)blue << 8 | green) << 8 | red;
        }

        #endregion


        #region public int Drawing2D_Get2DViewObjectItemLineType(int objID)


        public int Drawing2D_Get2DViewObjectItemLineType(int objID)
        {
            int view2D = CoreHandle + View2DOffset;
            int objIdx = Module1.Drawing2D_SelectObjectIndexByID(view2D, objID);

            CD2DWnd_Objects* theObj = Module1.Drawing2D_SelectObjectByIndex(view2D, objIdx);

            if ( theObj == null ) {
                // A missing object reads as line type 0.
                return 0;
            }

            return theObj->m_nLineType;
        }

        #endregion


        #region public void Drawing2D_Set2DViewObjectItemLineType(int objID, int lineType)


        public void Drawing2D_Set2DViewObjectItemLineType(int objID, int lineType)
        {
            int view2D = CoreHandle + View2DOffset;
            int objIdx = Module1.Drawing2D_SelectObjectIndexByID(view2D, objID);

            CD2DWnd_Objects* theObj = Module1.Drawing2D_SelectObjectByIndex(view2D, objIdx);

            if ( theObj != null ) {
                // Writes straight into the native object's memory, with no redraw request.
                theObj->m_nLineType = lineType;
            }
        }

        #endregion


        #region public float Drawing2D_Get2DViewObjectItemTextHeight(int objID)


        public float Drawing2D_Get2DViewObjectItemTextHeight(int objID)
        {

            int view2D = CoreHandle + View2DOffset;
            int objIdx = Module1.Drawing2D_SelectObjectIndexByID(view2D, objID);

            CD2DWnd_Objects* theObj = Module1.Drawing2D_SelectObjectByIndex(view2D, objIdx);

            if ( theObj == null ) {
                return 0;
            }

            // Divides the stored height by 0.3527, undoing the setter's scaling: a stored 3.527
            // reads back as 10.
            return theObj->m_fTextHeight / 0.3527f;
        }

        #endregion


        #region public void Drawing2D_Set2DViewObjectItemTextHeight(int objID, float fHeight)


        public void Drawing2D_Set2DViewObjectItemTextHeight(int objID, float fHeight)
        {
            int view2D = CoreHandle + View2DOffset;
            int objIdx = Module1.Drawing2D_SelectObjectIndexByID(view2D, objID);

            CD2DWnd_Objects* theObj = Module1.Drawing2D_SelectObjectByIndex(view2D, objIdx);

            if ( theObj != null ) {
                // Stores fHeight × 0.3527, so 10 is stored as 3.527; no redraw follows.
                theObj->m_fTextHeight = fHeight * 0.3527f;
            }
        }

        #endregion


        #region public float Drawing2D_Get2DViewObjectItemTextBoxThickness(int objID)


        public float Drawing2D_Get2DViewObjectItemTextBoxThickness(int objID)
        {
            int view2D = CoreHandle + View2DOffset;
            int objIdx = Module1.Drawing2D_SelectObjectIndexByID(view2D, objID);

            CD2DWnd_Objects* theObj = Module1.Drawing2D_SelectObjectByIndex(view2D, objIdx);

            if ( theObj == null ) {
                return 0;
            }

            // Read as stored, with no scaling, unlike the text height.
            return theObj->m_fTextBoxThickness;
        }

        #endregion


        #region public void Drawing2D_Set2DViewObjectItemTextBoxThickness(int objID, float fThickness)


        public void Drawing2D_Set2DViewObjectItemTextBoxThickness(int objID, float fThickness)
        {
            int view2D = CoreHandle + View2DOffset;
            int objIdx = Module1.Drawing2D_SelectObjectIndexByID(view2D, objID);

            CD2DWnd_Objects* theObj = Module1.Drawing2D_SelectObjectByIndex(view2D, objIdx);

            if ( theObj != null ) {
                // Written directly into the native object, with no redraw.
                theObj->m_fTextBoxThickness = fThickness;
            }
        }

        #endregion


        #region public float Drawing2D_Get2DViewObjectItemLineThickness(int objID)


        public float Drawing2D_Get2DViewObjectItemLineThickness(int objID)
        {
            int view2D = CoreHandle + View2DOffset;
            int objIdx = Module1.Drawing2D_SelectObjectIndexByID(view2D, objID);

            CD2DWnd_Objects* theObj = Module1.Drawing2D_SelectObjectByIndex(view2D, objIdx);

            if ( theObj == null ) {
                return 0;
            }

            // There is no matching setter in this class; a missing object reads as 0.
            return theObj->m_fLineThickness;
        }

        #endregion


        #region public void Drawing2D_Set2DViewMeasureFloatingNumber(int nID, int numFloating)


        public void Drawing2D_Set2DViewMeasureFloatingNumber(int nID, int numFloating)
        {

            int nObjIdx = Module1.Drawing2D_SelectObjectIndexByID(CoreHandle + View2DOffset, nID);

            // The native setter takes the view handle and index, and a redraw follows.
            Module1.Drawing2D_Set2DViewMeasureFloatingNumber(CoreHandle + View2DOffset, nObjIdx, numFloating);
            Module1.Drawing2D_SetCursorRedraw(CoreHandle + Redraw2DOffset);
        }

        #endregion


        #region public int Drawing2D_Get2DViewMeasureFloatingNumber(int nID)


        public int Drawing2D_Get2DViewMeasureFloatingNumber(int nID)
        {
            int view2D = CoreHandle + View2DOffset;
            int objIdx = Module1.Drawing2D_SelectObjectIndexByID(view2D, nID);

            CD2DWnd_Objects* theObj = Module1.Drawing2D_SelectObjectByIndex(view2D, objIdx);
            if ( theObj == null ) return 0;

            // The getter passes the object pointer itself rather than an index.
            return Module1.Drawing2D_Get2DViewMeasureFloatingNumber(theObj);
        }

        #endregion


        #region public float Drawing2D_Get2DViewMeasureLineCurvature(int objID)


        public float Drawing2D_Get2DViewMeasureLineCurvature(int objID)
        {
            int view2D = CoreHandle + View2DOffset;
            int objIdx = Module1.Drawing2D_SelectObjectIndexByID(view2D, objID);

            CD2DWnd_Objects* theObj = Module1.Drawing2D_SelectObjectByIndex(view2D, objIdx);
            // A missing object reads as a curvature of 0.
            if ( theObj == null ) return 0.0f;

            return theObj->m_fCurvature;
        }

        #endregion


        #region public void Drawing2D_Set2DViewMeasureLineCurvature(int objID, float fCurvature)


        public void Drawing2D_Set2DViewMeasureLineCurvature(int objID, float fCurvature)
        {
            int view2D = CoreHandle + View2DOffset;
            int objIdx = Module1.Drawing2D_SelectObjectIndexByID(view2D, objID);

            CD2DWnd_Objects* theObj = Module1.Drawing2D_SelectObjectByIndex(view2D, objIdx);
            if ( theObj == null ) return;

            // Unlike the other direct field writes, this setter requests a redraw after the write.
            theObj->m_fCurvature = fCurvature;
            Module1.Drawing2D_SetCursorRedraw(CoreHandle + Redraw2DOffset);
        }

        #endregion


        #region public int Drawing2D_Set2DViewCreateWithGroup(string szTitle)


        public int Drawing2D_Set2DViewCreateWithGroup(string szTitle)
        {
            CD2DWnd_Objects* pObj;

            // The title copy must stay allocated until both native calls have run, so it is freed
            // only after the object lookup.
            System.IntPtr ptr = Marshal.StringToHGlobalUni(szTitle);
            char* ch = (char*)ptr.ToPointer();

            // CoreHandle is read once so that the create call and the lookup both use the same
            // value.
            int core = CoreHandle;

            // Creates the group with the fixed argument 2 and the title, and gets its index back.
            int nIndex = Module1.Drawing2D_CreateNewGroup(core, 2, ch);

            pObj = Module1.Drawing2D_SelectObjectByIndex(core + View2DOffset, nIndex);
            Marshal.FreeHGlobal(ptr);

            // Returns the new group's ID, or -1 if the index does not resolve to an object.
            return pObj != null ? pObj->m_ID : -1;
        }

        #endregion


        #region public void Drawing2D_Move2DViewObject(int nID, int nParentID)


        public void Drawing2D_Move2DViewObject(int nID, int nParentID)
        {
            int selIdx;
            int parentIdx;

            int core = CoreHandle;

            selIdx = Module1.Drawing2D_FindObjectIndexByID(core, nID);
            parentIdx = Module1.Drawing2D_FindObjectIndexByID(core, nParentID);

            // The native call takes the parent index first and the moved object's index second,
            // the reverse of this method's ID parameters.
            Module1.Drawing2D_MoveObject(core, parentIdx, selIdx);
        }

        #endregion


        #region public void Drawing2D_Set2DViewCreateObjectAutoGroup(bool bUse)


        public void Drawing2D_Set2DViewCreateObjectAutoGroup(bool bUse)
        {
            // The auto-group flag is stored natively and is not read back anywhere in this class.
            Module1.Drawing2D_Set2DViewCreateObjectAutoGroup(CoreHandle, bUse);
        }

        #endregion


        #region public void Drawing2D_Set2DViewCreateWithMeasurePoint()


        public void Drawing2D_Set2DViewCreateWithMeasurePoint()
        {

            // Measurement create modes, like the other create modes, differ only in the mode
            // number passed.
            Module1.Drawing2D_Set2DViewCreateObjectMode(CoreHandle, 4000);
        }


        public void Drawing2D_Set2DViewCreateWithMeasureLength()
        {

            Module1.Drawing2D_Set2DViewCreateObjectMode(CoreHandle, 4001);
        }


        public void Drawing2D_Set2DViewCreateWithMeasureLengthByRefEdge()
        {

            Module1.Drawing2D_Set2DViewCreateObjectMode(CoreHandle, 10014);
        }


        public void Drawing2D_Set2DViewCreateWithMeasureLengthByXAxis()
        {

            Module1.Drawing2D_Set2DViewCreateObjectMode(CoreHandle, 10010);
        }


        public void Drawing2D_Set2DViewCreateWithMeasureLengthByYAxis()
        {

            Module1.Drawing2D_Set2DViewCreateObjectMode(CoreHandle, 10011);
        }


        public void Drawing2D_Set2DViewCreateWithMeasureLengthByCurve()
        {

            Module1.Drawing2D_Set2DViewCreateObjectMode(CoreHandle, 4002);
        }


        public void Drawing2D_Set2DViewCreateWithMeasureCrossPoint()
        {

            Module1.Drawing2D_Set2DViewCreateObjectMode(CoreHandle, 4005);
        }


        public void Drawing2D_Set2DViewCreateWithBracketText()
        {

            Module1.Drawing2D_Set2DViewCreateObjectMode(CoreHandle, 4009);
        }


        public void Drawing2D_Set2DViewCreateWithMeasureLengthWithBracket()
        {

            Module1.Drawing2D_Set2DViewCreateObjectMode(CoreHandle, 4008);
        }


        public void Drawing2D_Set2DViewUseMeasureWithBracket(int objID, bool bEnable)
        {

            // The ID is resolved through the view handle, the flag is applied to that index, and a
            // redraw follows.
            int nObjIdx = Module1.Drawing2D_SelectObjectIndexByID(CoreHandle + View2DOffset, objID);

            Module1.Drawing2D_Set2DViewUseMeasureWithBracket(CoreHandle + View2DOffset, nObjIdx, bEnable);
            Module1.Drawing2D_SetCursorRedraw(CoreHandle + Redraw2DOffset);
        }


        public int Drawing2D_Get2DViewUseMeasureWithBracket(int objID)
        {
            int nObjIdx = Module1.Drawing2D_SelectObjectIndexByID(CoreHandle + View2DOffset, objID);

            // The native bool is turned into 1 or 0.
            return Module1.Drawing2D_Get2DViewUseMeasureWithBracket(CoreHandle + View2DOffset, nObjIdx) ? 1 : 0;
        }

        #endregion


        #region public void Drawing2D_Set2DViewRenderLineMultiply(bool bUseRenderMultiply, float fMultiply)


        public void Drawing2D_Set2DViewRenderLineMultiply(bool bUseRenderMultiply, float fMultiply)
        {

            // Both the enable flag and the factor go to the render-line sub-object; no redraw is
            // requested.
            Module1.Drawing2D_Set2DViewRenderLineMultiply(CoreHandle + RenderLine2DOffset, bUseRenderMultiply, fMultiply);
        }

        #endregion


        #region public void Drawing2D_Set2DViewCreateObjectWithHeightRound()


        public void Drawing2D_Set2DViewCreateObjectWithHeightRound()
        {

            Module1.Drawing2D_Set2DViewCreateObjectMode(CoreHandle, 111);
        }

        #endregion


        #region public void Drawing2D_Set2DViewCreateObjectWithHeightRoundMeasurePoint()


        public void Drawing2D_Set2DViewCreateObjectWithHeightRoundMeasurePoint()
        {

            Module1.Drawing2D_Set2DViewCreateObjectMode(CoreHandle, 10006);
        }

        #endregion


        #region public void Drawing2D_Set2DViewCreateWithVerticalTable(int nTrueMeasureCellNum, int row, int column, bool useRegex, int nRegex)

        public void Drawing2D_Set2DViewCreateWithVerticalTable
            (
                int nTrueMeasureCellNum,
                int row, int column,
                bool useRegex,
                int nRegex
            )

        {
            // The native argument order is row, column, then nTrueMeasureCellNum, unlike this
            // method's parameter order, which puts the cell count first; a redraw follows.
            Module1.Drawing2D_Set2DViewCreateWithVerticalTable(CoreHandle + Model2DOffset, row, column, nTrueMeasureCellNum, useRegex, nRegex);

            Module1.Drawing2D_SetCursorRedraw(CoreHandle + Redraw2DOffset);
        }

        #endregion


        #region public void Drawing2D_Set2DViewCreateObjectWithSubpicture(string szFileName)


        public void Drawing2D_Set2DViewCreateObjectWithSubpicture(string szFileName)
        {

            char* ch;
            System.IntPtr ptr = Marshal.StringToHGlobalUni(szFileName);
            // The file name is copied as UTF-16 and freed after the mode call, so the native side
            // gets it only for the duration of that call.
            ch = (char*)ptr.ToPointer();

            // Uses the five-argument mode setter overload, with mode 1003, the file name and two
            // zeros.
            Module1.Drawing2D_Set2DViewCreateObjectMode(CoreHandle, 1003, ch, 0, 0);
            Marshal.FreeHGlobal(ptr);
        }

        #endregion


        #region public void Drawing2D_Add2DViewSeamSymbolBy3DModel()


        public void Drawing2D_Add2DViewSeamSymbolBy3DModel()
        {
            // Both "By3DModel" methods take only CoreHandle and request no redraw.
            Module1.Drawing2D_Add2DViewSeamSymbolBy3DModel(CoreHandle);
        }

        #endregion


        #region public void Drawing2D_Add2DViewResultMeasurePointBy3DModel()


        public void Drawing2D_Add2DViewResultMeasurePointBy3DModel()
        {

            Module1.Drawing2D_Add2DViewResultMeasurePointBy3DModel(CoreHandle);
        }

        #endregion


        #region public int Drawing2D_Get2DViewUseCreatePointGapModelType(int nID)


        public int Drawing2D_Get2DViewUseCreatePointGapModelType(int nID)
        {

            // The ID is turned into an index through the view handle, then queried on the model
            // handle.
            int nObjIdx = Module1.Drawing2D_SelectObjectIndexByID(CoreHandle + View2DOffset, nID);

            return Module1.Drawing2D_Get2DViewUseCreatePointGapModelType(CoreHandle + Model2DOffset, nObjIdx);
        }

        #endregion
    } // end class JalreRex

} // end namespace JalreRexNETInterop
