/*
 * Wraps a native rendering control for managed callers. Most properties and methods here forward
 * directly to native JalreRex functions, and many pass controlPointer so they act on this control.
 * The LICENSE_KeepConnection, LICENSE_Disconnect and LICENSE_LimitedTerm calls check for a control
 * and a nonzero auth ID before reaching native code, and otherwise fall back to false, nothing or
 * 0. The metadata helpers walk the native block list by index and treat bit 0 of a block's mStatus
 * as a deletion mark, so deleting only sets that bit and most lookups then skip the block. View
 * helpers ignore several camera commands while the scene is in SPACEWALK or FLY mode, and they
 * convert a 0–100 edge width ratio to and from native silhouette settings.
 */
using System;
using System.Runtime.InteropServices;

namespace JalreRexNETInterop
{
    //JalreRexAPI 외부에 공개되는 Wrapping 클래스
    public partial class JalreRex : IDisposable
    {
        #region 내부 멤버변수
        /// <summary>
        /// Cached copies of the three section-plane axis fixes. The native setter takes all three
        /// flags in one call, so each write-only property below updates its own field and then
        /// resends the full set. The fields start false and are never read back from native code,
        /// so they reflect only what was set through this instance.
        /// </summary>
        private bool sectionRotateFixByAxisXY;
        private bool sectionRotateFixByAxisYZ;
        private bool sectionRotateFixByAxisZX;
        #endregion

        #region 내부 프로퍼티
        /// <summary>
        /// Read-only: the section line color comes from native code as a uint, and no setter is
        /// offered here.
        /// </summary>
        public unsafe uint SECTION_SectionLineColor
        {
            get
            {
                return SECTION_GetSectionLineColor();
            }
        }

        public unsafe bool SECTION_ShowSectionFillPlane
        {
            get
            {
                return SECTION_IsShowSectionFillPlane();
            }
            set
            {
                SECTION_SetShowSectionFillPlane(value);
            }
        }

        public unsafe bool SECTION_ShowSectionFillPlaneColor
        {
            get
            {
                return SECTION_IsShowSectionFillPlaneColor();
            }
            set
            {
                SECTION_SetShowSectionFillPlaneColor(value);
            }
        }

        /// <summary>
        /// Write-only. Setting XY to true while YZ and ZX are still at their defaults sends (true,
        /// false, false) to the native call.
        /// </summary>
        public unsafe bool SECTION_SectionPlaneRotateFixByAxisXY
        {
            set
            {
                sectionRotateFixByAxisXY = value;
                SECTION_SectionPlaneRotateFixByAxis(sectionRotateFixByAxisXY, sectionRotateFixByAxisYZ, sectionRotateFixByAxisZX);
            }
        }
        public unsafe bool SECTION_SectionPlaneRotateFixByAxisYZ
        {
            set
            {
                sectionRotateFixByAxisYZ = value;
                SECTION_SectionPlaneRotateFixByAxis(sectionRotateFixByAxisXY, sectionRotateFixByAxisYZ, sectionRotateFixByAxisZX);
            }
        }
        public unsafe bool SECTION_SectionPlaneRotateFixByAxisZX
        {
            set
            {
                sectionRotateFixByAxisZX = value;
                SECTION_SectionPlaneRotateFixByAxis(sectionRotateFixByAxisXY, sectionRotateFixByAxisYZ, sectionRotateFixByAxisZX);
            }
        }
        
        /// <summary>
        /// Both selection-box flags live in native code, so the getters read the current native
        /// state rather than a managed copy.
        /// </summary>
        public unsafe bool SELECTIONBOX_EnableMouseSelectionMode
        {
            get
            {
                return SELECTIONBOX_IsEnableMouseSelectionMode();
            }
            set
            {
                SELECTIONBOX_SetEnableMouseSelectionMode(value);
            }
        }
        public unsafe bool SELECTIONBOX_EnableMouseMultiSelectionMode
        {
            get
            {
                return SELECTIONBOX_IsEnableMouseMultiSelectionMode();
            }
            set
            {
                SELECTIONBOX_SetEnableMouseMultiSelectionMode(value);
            }
        }

        public unsafe float AVATARPATH_WALKSPEED
        {
            get
            {
                return AVATARPATH_GetWalkSpeed();
            }
            set
            {
                AVATARPATH_SetWalkSpeed(value);
            }
        }
        public unsafe float AVATARPATH_ROTATESPEED
        {
            get
            {
                return AVATARPATH_GetRotateSpeed();
            }
            set
            {
                AVATARPATH_SetRotateSpeed(value);
            }
        }
        public unsafe bool AVATARPATH_LastPathAsDirection
        {
            get
            {
                return AVATARPATH_IsLastPathAsDirection();
            }
            set
            {
                AVATARPATH_SetLastPathAsDirection(value);
            }
        }
        /// <summary>
        /// The current path index and position are plain ints passed through unchanged, with no
        /// range check on this side.
        /// </summary>
        public unsafe int AVATARPATH_Current
        {
            get
            {
                return AVATARPATH_GetCurrent();
            }
            set
            {
                AVATARPATH_SetCurrent(value);
            }
        }
        public unsafe int AVATARPATH_CurrentPosition
        {
            get
            {
                return AVATARPATH_GetCurrentPosition();
            }
            set
            {
                AVATARPATH_SetCurrentPosition(value);
            }
        }
        
        public unsafe bool ANIMATION_UseEffect
        {
            get
            {
                return ANIMATION_IsEffect();
            }
            set
            {
                ANIMATION_EffectState(value);
            }
        }
        
        /// <summary>
        /// Default material values are forwarded as given, without clamping here.
        /// </summary>
        public unsafe float OBJECT3D_MATERIAL_DefaultRoughness
        {
            get
            {
                return Object3D_Material_GetDefaultRoughness();
            }
            set
            {
                Object3D_Material_SetDefaultRoughness(value);
            }
        }
        public unsafe float OBJECT3D_MATERIAL_DefaultMetallic
        {
            get
            {
                return Object3D_Material_GetDefaultMetallic();
            }
            set
            {
                Object3D_Material_SetDefaultMetallic(value);
            }
        }

        public unsafe float OBJECT3D_TRANSFORM_TranslateOffset
        {
            get
            {
                return Object3D_Transform_GetTranslateOffset();
            }
            set
            {
                Object3D_Transform_SetTranslateOffset(value);
            }
        }
        public unsafe float OBJECT3D_TRANSFORM_RotationOffset
        {
            get
            {
                return Object3D_Transform_GetRotationOffset();
            }
            set
            {
                Object3D_Transform_SetRotationOffset(value);
            }
        }
        
        /// <summary>
        /// Write-only. The flag is stored straight into the native model's PMI manager field rather
        /// than through an API call, and the view is re-rendered at once.
        /// </summary>
        public unsafe bool PMI_UseCustomColor
        {
            set
            {
                controlPointer->mCad3DInterface->m_model.m_pmiManager.m_bUseCustomColor = value;
                JalreRex_Render();
            }
        }
        /// <summary>
        /// Reads the custom PMI color from native code. The PMI_UseCustomColor flag above has no
        /// managed getter.
        /// </summary>
        public unsafe uint PMI_CustomColor
        {
            get
            {
                return PMI_GetCustomColor();
            }
        }
        
        public unsafe float DRAWING2D_ModelScale
        {
            get
            {
                return Drawing2D_GetModelScale();
            }
        }
        #endregion

        #region WRAPPING API 함수 - LICENSE
        /// <summary>
        /// Returns false without calling native code when there is no control instance or its
        /// mAuthID is 0. Otherwise it returns whatever JalreRex_KeepConnection returns.
        /// </summary>
        public unsafe bool LICENSE_KeepConnection()
        {
            JalreRexCtrl* _ctrlInstance = controlPointer;
            if (_ctrlInstance == null)
                return false;

            if(_ctrlInstance->mAuthID == 0)
                return false;

            return JalreRex_KeepConnection(_ctrlInstance);
        }

        /// <summary>
        /// Uses the same two guards as LICENSE_KeepConnection but returns nothing, so a call
        /// without a control or auth ID is silently ignored.
        /// </summary>
        public unsafe void LICENSE_Disconnect()
        {
            JalreRexCtrl* _ctrlInstance = controlPointer;
            if (_ctrlInstance != null)
                if(_ctrlInstance->mAuthID != 0)
                    JalreRex_Disconnect(_ctrlInstance);
        }

        /// <summary>
        /// Reads mAuthProduct straight from the native control struct.
        /// </summary>
        public unsafe int LICENSE_GetAuthProduct()
        {
            return controlPointer->mAuthProduct;
        }

        /// <summary>
        /// Static, so no instance is needed; it returns the class-wide JalreRexAuthProductID value.
        /// </summary>
        public static int LICENSE_GetAuthProductID()
        {
            return JalreRexAuthProductID;
        }

        /// <summary>
        /// This manager-product check gates MODEL_METADATA_Delete and MODEL_METADATA_Clear below.
        /// </summary>
        public unsafe bool LICENSE_IsAuthManagerProduct()
        {
            return Auth_IsAuthManagerProduct(controlPointer);
        }
        public unsafe bool LICENSE_IsAuthJalreRexPlusProduct()
        {
            return Auth_IsAuthJalreRexPlusProduct(controlPointer);
        }
        /// <summary>
        /// Returns 0 for a missing control or a zero mAuthID, so callers cannot tell those cases
        /// apart from a native result of 0.
        /// </summary>
        public unsafe int LICENSE_LimitedTerm()
        {
            JalreRexCtrl* _ctrlInstance = controlPointer;
            if (_ctrlInstance == null)
                return 0;

            if (_ctrlInstance->mAuthID == 0)
                return 0;

            return JalreRex_LimitedTerm(_ctrlInstance);
        }

        #endregion
        #region WRAPPING API 함수 - JalreRex
        public unsafe void Render()
        {
            JalreRex_Render();
        }

        /// <summary>
        /// Maps the native cursor state to a cursor resource loaded from the control's module
        /// instance: 1 gives IDC_CHAND, 2 IDC_CHZOOM, 3 IDC_CHALLSELECT, 4 IDC_CHPARTSELECT and 5
        /// IDC_CHDEFAULT. Any other state, including 0, leaves the current cursor unchanged.
        /// </summary>
        public unsafe void SetCursorState()
        {
            switch (JalreRex_GetCursorState())
            {
                case 1:
                    Win32.SetCursor(Win32.LoadCursor((void*)controlPointer->mInstance, CursorId_CH.IDC_CHAND));//CH_NORMAL
                    break;
                case 2:
                    Win32.SetCursor(Win32.LoadCursor((void*)controlPointer->mInstance, CursorId_CH.IDC_CHZOOM));//CH_ZOOM
                    break;
                case 3:
                    Win32.SetCursor(Win32.LoadCursor((void*)controlPointer->mInstance, CursorId_CH.IDC_CHALLSELECT));//CH_ALLSELECT
                    break;
                case 4:
                    Win32.SetCursor(Win32.LoadCursor((void*)controlPointer->mInstance, CursorId_CH.IDC_CHPARTSELECT));//CH_PARTSELECT
                    break;
                case 5:
                    Win32.SetCursor(Win32.LoadCursor((void*)controlPointer->mInstance, CursorId_CH.IDC_CHDEFAULT));//CH_GOODBAD
                    break;
            }
        }
        #endregion
        #region WRAPPING API 함수 - DRAWING2D
        /// <summary>
        /// The Drawing2D methods forward 2D-view redraw, mouse and key events to the matching
        /// native handlers; coordinates, wheel delta and key codes pass through without conversion.
        /// </summary>
        public unsafe void Drawing2D_Render()
        {
            JalreRex_Drawing2D_Render();
        }
        public unsafe void Drawing2D_OnLButtonDown(int x, int y)
        {
            JalreRex_Drawing2D_OnLButtonDown(x, y);
        }
        public unsafe void Drawing2D_OnLButtonUp(int x, int y)
        {
            JalreRex_Drawing2D_OnLButtonUp(x, y);
        }
        public unsafe void Drawing2D_OnLButtonDblClk(int x, int y)
        {
            JalreRex_Drawing2D_OnLButtonDblClk(x, y);
        }
        public unsafe void Drawing2D_OnRButtonDown(int x, int y)
        {
            JalreRex_Drawing2D_OnRButtonDown(x, y);
        }
        public unsafe void Drawing2D_OnMButtonDown(int x, int y)
        {
            JalreRex_Drawing2D_OnMButtonDown(x, y);
        }
        public unsafe void Drawing2D_OnMButtonUp(int x, int y)
        {
            JalreRex_Drawing2D_OnMButtonUp(x, y);
        }
        public unsafe void Drawing2D_OnMouseMove(int x, int y)
        {
            JalreRex_Drawing2D_OnMouseMove(x, y);
        }
        public unsafe void Drawing2D_OnMouseWheel(short zDelta, int x, int y)
        {
            JalreRex_Drawing2D_OnMouseWheel(zDelta, x, y);
        }
        public unsafe void Drawing2D_OnKeyDown(int key)
        {
            JalreRex_Drawing2D_OnKeyDown(key);
        }
        public unsafe void Drawing2D_OnKeyUp(int key)
        {
            JalreRex_Drawing2D_OnKeyUp(key);
        }
        #endregion
        #region WRAPPING API 함수 - MODEL
        public unsafe int MODEL_GetMeshCount()
        {
            return Model_GetMeshCount(controlPointer);
        }
        /// <summary>
        /// Mode 0 calls Model_RebuildBoundBox and mode 1 calls Model_RebuildBoundBoxEx. Any other
        /// mode does nothing and raises no error.
        /// </summary>
        public unsafe void MODEL_RebuildBoundBox(int mode)
        {
            if(mode == 0)
                Model_RebuildBoundBox(controlPointer);
            else if(mode == 1)
                Model_RebuildBoundBoxEx(controlPointer);
        }
        #endregion

        #region WRAPPING API 함수 - MODEL_SECURITY
        public unsafe int MODEL_SECURITY_GetAuthorityFileCount()
        {
            return Model_GetAuthorityFileCount(controlPointer);
        }
        #endregion

        #region WRAPPING API 함수 - MODEL_METADATA
        /// 지정한 BlockType과 동일한 Block의 개수
        public unsafe int MODEL_METADATA_GetCount(int blockType)
        {
            // Counts matching blocks whose mStatus bit 0 is clear, so blocks marked by
            // MODEL_METADATA_Delete or MODEL_METADATA_Clear are left out. The block count is
            // queried again on every loop pass. For example, three blocks of type 2, one of them
            // marked, give 2.
            int findCount = 0;
            for (int idx = 0;
                idx < ModelMetaData_GetBlockCount(controlPointer);
                idx++)
            {
                BstBinaryBlock* block = ModelMetaData_GetBlock(controlPointer, idx);

                if (blockType == ModelMetaData_Block_GetBlockType(block))
                {
                    if((block->mStatus & 1) != 1)
                        findCount++;
                }
            }

            return findCount;
        }

        /// 전체 Block의 개수
        public unsafe int MODEL_METADATA_GetCount()
        {
            // Unlike the typed overload, this total includes marked blocks, because deletion only
            // sets a status bit and leaves the block in the native list.
            return ModelMetaData_GetBlockCount(controlPointer);
        }

        /// 지정한 BlockType과 일치하는 아이템이 최소 하나 이상 있는지
        public unsafe bool MODEL_METADATA_Exist(int blockType, int blockId)
        {
            // Stops at the first block that matches both type and id and has its deletion bit
            // clear. The id must match as well as the type, and a marked block with the same pair
            // does not count.
            bool exists = false;
            for (int idx = 0;
                idx < ModelMetaData_GetBlockCount(controlPointer);
                idx++)
            {
                BstBinaryBlock* block = ModelMetaData_GetBlock(controlPointer, idx);

                if (blockType == ModelMetaData_Block_GetBlockType(block) &&
                    blockId == ModelMetaData_Block_GetBlockId(block) &&
                    (block->mStatus & 1) != 1)
                {
                    exists = true;
                    break;
                }
            }

            return exists;
        }

        /// 지정한 BlockType의 아이템 중 가장 큰 ID값
        public unsafe int MODEL_METADATA_GetMaxId(int blockType)
        {
            // Starts at -1, so -1 comes back when no block of the type exists. This search does
            // not test mStatus, so IDs of blocks with bit 0 set are included in the maximum.
            int maxId = -1;
            for (int idx = 0;
                idx < ModelMetaData_GetBlockCount(controlPointer);
                idx++)
            {
                BstBinaryBlock* block = ModelMetaData_GetBlock(controlPointer, idx);

                var type = ModelMetaData_Block_GetBlockType(block);
                var id = ModelMetaData_Block_GetBlockId(block);
                if (blockType == type)
                {
                    if (id > maxId)
                        maxId = id;
                }
            }

            return maxId;
        }

        /// <summary>
        /// Returns the data of the first block matching both type and id that is not flagged as
        /// deleted. Returns null both when no block matches and when the matching block has a
        /// size of 0.
        /// </summary>
        public unsafe byte[] MODEL_METADATA_GetBlock(int blockType, int blockId)
        {
            for (int idx = 0;
                idx < ModelMetaData_GetBlockCount(controlPointer);
                idx++)
            {
                BstBinaryBlock* block = ModelMetaData_GetBlock(controlPointer, idx);

                var type = ModelMetaData_Block_GetBlockType(block);
                var id = ModelMetaData_Block_GetBlockId(block);
                if (blockType == type && blockId == id && (block->mStatus & 1) != 1)
                {
                    // The matching block's data is copied into a new managed array by
                    // JalreRex_MarshalData, which receives the array by ref. The uint size is cast
                    // to int for that call.
                    byte* bytes = ModelMetaData_Block_GetData(block);
                    uint size = ModelMetaData_Block_GetDataSize(block);

                    byte[] managedData = null;
                    if (size > 0)
                    {
                        JalreRex_MarshalData(controlPointer, ref managedData, bytes, (int)size);
                    }

                    return managedData;
                }
            }

            return null;
        }

        /// 매개변수로 입력한 타입값을 가진 블록의 id값을 배열로 반환
        public unsafe int[] MODEL_METADATA_GetBlockIdList(int blockType)
        {
            // The array is sized by the typed MODEL_METADATA_GetCount, which applies the same type
            // and deletion filter as this loop, so each kept ID has a slot. IDs come out in native
            // block order, and no match gives an empty array rather than null.
            int[] blockIdList = new int[MODEL_METADATA_GetCount(blockType)];
            int findCount = 0;
            for (int idx = 0;
                idx < ModelMetaData_GetBlockCount(controlPointer);
                idx++)
            {
                BstBinaryBlock* block = ModelMetaData_GetBlock(controlPointer, idx);

                var type = ModelMetaData_Block_GetBlockType(block);
                var id = ModelMetaData_Block_GetBlockId(block);
                if (blockType == type)
                {
                    //사용자 지우기 삭제된 블록은 검색되지 않도록 조건 처리
                    if ((block->mStatus & 1) != 1)
                    {
                        blockIdList[findCount] = id;
                        ++findCount;
                    }
                }
            }

            return blockIdList;
        }

        /// <summary>
        /// Without a manager product license, returns false with nothing changed. Deletion is soft:
        /// bit 0 is set on the first block matching type and id, and the block stays in the native
        /// list. The bit is not checked first, so a block that is already marked still returns
        /// true.
        /// </summary>
        public unsafe bool MODEL_METADATA_Delete(int blockType, int blockId)
        {
            if(!LICENSE_IsAuthManagerProduct())
                return false;

            for (int idx = 0;
                idx < ModelMetaData_GetBlockCount(controlPointer);
                idx++)
            {
                BstBinaryBlock* block = ModelMetaData_GetBlock(controlPointer, idx);

                var type = ModelMetaData_Block_GetBlockType(block);
                var id = ModelMetaData_Block_GetBlockId(block);
                if (blockType == type && blockId == id)
                {
                    block->mStatus |= 1;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Also gated on the manager product license. Every block of the type gets bit 0 set, and
        /// the result is true when at least one block of that type existed, even if all of them
        /// were already marked.
        /// </summary>
        public unsafe bool MODEL_METADATA_Clear(int blockType)
        {
            if (!LICENSE_IsAuthManagerProduct())
                return false;

            bool cleared = false;

            for (int idx = 0;
                idx < ModelMetaData_GetBlockCount(controlPointer);
                idx++)
            {
                BstBinaryBlock* block = ModelMetaData_GetBlock(controlPointer, idx);

                var type = ModelMetaData_Block_GetBlockType(block);
                var id = ModelMetaData_Block_GetBlockId(block);
                if(blockType == type)
                {
                    block->mStatus |= 1;

                    cleared = true;
                }    
            }

            return cleared;
        }
        #endregion

        #region WRAPPING API 함수 - VIEW
        /// <summary>
        /// BeginUpdate and EndUpdate switch the native refresh-enabled flag off and on. This is a
        /// separate setting from VIEW_EnableRender, which goes through SetAutoRefresh.
        /// </summary>
        public unsafe void VIEW_BeginUpdate()
        {
            SetRefreshEnabled(controlPointer, false);
        }
        public unsafe void VIEW_EndUpdate()
        {
            SetRefreshEnabled(controlPointer, true);
        }
        /// <summary>
        /// This is the same SetAutoRefresh call the two rotate-by-axis methods below use. Those
        /// methods end by setting it to true, so a false set here does not survive a call to either
        /// of them.
        /// </summary>
        public unsafe void VIEW_EnableRender([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            SetAutoRefresh(controlPointer, enable);
        }
        public unsafe void VIEW_SetGLFocus()
        {
            JalreRex_SetGLFocus();
        }
        public unsafe void VIEW_ShowWaitCursor([MarshalAs(UnmanagedType.U1)] bool visible)
        {
            SetCursorVisible(controlPointer, visible);
        }
        /// <summary>
        /// True only in SPACEWALK or FLY scene mode; JalreRex_GetSceneMode is called for each
        /// comparison.
        /// </summary>
        public unsafe bool VIEW_IsWalkthroughSceneMode()
        {
            if (JalreRex_GetSceneMode() != (int)SCENE_MODE.SPACEWALK && JalreRex_GetSceneMode() != (int)SCENE_MODE.FLY)
            {
                return false;
            }

            return true;
        }

        public unsafe void VIEW_ShaderEffect(
            [MarshalAs(UnmanagedType.U1)] bool phongShading,
            [MarshalAs(UnmanagedType.U1)] bool environmentLight,
            [MarshalAs(UnmanagedType.U1)] bool floorShadow,
            [MarshalAs(UnmanagedType.U1)] bool planeReflection,
            [MarshalAs(UnmanagedType.U1)] bool shadingEffect,
            [MarshalAs(UnmanagedType.U1)] bool silhouetteEdge,
            [MarshalAs(UnmanagedType.U1)] bool realtimeShadow,
            [MarshalAs(UnmanagedType.U1)] bool faxx)
        {
            ApplyRenderOptions(controlPointer, phongShading, environmentLight, floorShadow, planeReflection, shadingEffect,
                silhouetteEdge, realtimeShadow, faxx);
        }

        public unsafe void VIEW_ModelShaderEffect(
            int ShaderType)
        {
            JalreRex_ModelShaderEffect(ShaderType);
        }

        /// <summary>
        /// Unlike VIEW_ShaderEffect, which goes through ApplyRenderOptions with the control
        /// pointer, this calls a native function without it and takes ambientOcclusion and cropBlur
        /// in place of phongShading and shadingEffect. All flags are marshaled as one-byte
        /// booleans.
        /// </summary>
        public unsafe void VIEW_RenderShaderEffect(
            [MarshalAs(UnmanagedType.U1)] bool environmentLight,
            [MarshalAs(UnmanagedType.U1)] bool floorShadow,
            [MarshalAs(UnmanagedType.U1)] bool planeReflection,
            [MarshalAs(UnmanagedType.U1)] bool ambientOcclusion,
            [MarshalAs(UnmanagedType.U1)] bool silhouetteEdge,
            [MarshalAs(UnmanagedType.U1)] bool realtimeShadow,
            [MarshalAs(UnmanagedType.U1)] bool faxx,
            [MarshalAs(UnmanagedType.U1)] bool cropBlur)
        {
            JalreRex_RenderShaderEffect(environmentLight, floorShadow, planeReflection, ambientOcclusion,
                silhouetteEdge, realtimeShadow, faxx, cropBlur);
        }

        public unsafe void VIEW_SetRenderMode(int mode)
        {
            SetRenderMode(controlPointer, mode);
        }
        /// <summary>
        /// Reads mRenderMode straight from the control struct rather than through a native getter.
        /// </summary>
        public unsafe int VIEW_GetRenderMode()
        {
            return controlPointer->mRenderMode;
        }

        /// <summary>
        /// Returns the native result of SetViewPreset for the given mode.
        /// </summary>
        public unsafe bool VIEW_SetNavigation(int mode)
        {
            return SetViewPreset(controlPointer, mode);
        }

        /// <summary>
        /// Ignored in SPACEWALK and FLY modes, as is VIEW_BoxZoom below.
        /// </summary>
        public unsafe void VIEW_ResetView()
        {
            if (!VIEW_IsWalkthroughSceneMode())
                JalreRex_ResetView();
        }

        public unsafe void VIEW_BoxZoom(int x1, int y1, int x2, int y2)
        {
            if (!VIEW_IsWalkthroughSceneMode())
                JalreRex_BoxZoom(x1, y1, x2, y2);
        }

        /// <summary>
        /// The same walkthrough check is written inline here. A dir of 0 to 7 selects front, back,
        /// left, right, top, bottom, fit view and opposite view; other values do nothing.
        /// </summary>
        public unsafe void VIEW_MoveCamera(int dir)
        {
            if (JalreRex_GetSceneMode() != (int)SCENE_MODE.SPACEWALK && JalreRex_GetSceneMode() != (int)SCENE_MODE.FLY)
            {
                switch (dir)
                {
                    case 0:
                        JalreRex_MoveCameraFront();
                        break;
                    case 1:
                        JalreRex_MoveCameraBack();
                        break;
                    case 2:
                        JalreRex_MoveCameraLeft();
                        break;
                    case 3:
                        JalreRex_MoveCameraRight();
                        break;
                    case 4:
                        JalreRex_MoveCameraTop();
                        break;
                    case 5:
                        JalreRex_MoveCameraBottom();
                        break;
                    case 6:
                        JalreRex_MoveCameraFitView();
                        break;
                    case 7:
                        JalreRex_MoveCameraOppositeView();
                        break;
                }
            }
        }

        /// <summary>
        /// Also skipped in walkthrough modes. xAxis picks front when true and back when false,
        /// yAxis picks left or right, and zAxis picks down or up. For example, (false, true, false)
        /// calls JalreRex_MoveCameraBackLeftUp. All eight combinations reach a camera call.
        /// </summary>
        public unsafe void VIEW_MoveCameraISO(
            [MarshalAs(UnmanagedType.U1)] bool xAxis,
            [MarshalAs(UnmanagedType.U1)] bool yAxis,
            [MarshalAs(UnmanagedType.U1)] bool zAxis)
        {
            if (JalreRex_GetSceneMode() != (int)SCENE_MODE.SPACEWALK && JalreRex_GetSceneMode() != (int)SCENE_MODE.FLY)
            {
                if (xAxis)
                {
                    if (!yAxis)
                    {
                        if (!zAxis)
                        {
                            JalreRex_MoveCameraFrontRightUp();
                        }
                        else
                        {
                            JalreRex_MoveCameraFrontRightDown();
                        }
                    }
                    else
                    {
                        if (!zAxis)
                        {
                            JalreRex_MoveCameraFrontLeftUp();
                        }
                        else
                        {
                            JalreRex_MoveCameraFrontLeftDown();
                        }
                    }
                }
                else
                {
                    if (!yAxis)
                    {
                        if (!zAxis)
                        {
                            JalreRex_MoveCameraBackRightUp();
                        }
                        else
                        {
                            if (zAxis)
                                JalreRex_MoveCameraBackRightDown();
                        }
                    }
                    else
                    {
                        if (!zAxis)
                        {
                            JalreRex_MoveCameraBackLeftUp();
                        }
                        else
                        {
                            if (zAxis)
                                JalreRex_MoveCameraBackLeftDown();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rotates through the CAD interface and then calls Render explicitly.
        /// </summary>
        public unsafe void VIEW_RotateCamera(float x, float y, float z)
        {
            RotateView(controlPointer->mCad3DInterface, x, y, z);
            Render();
        }
        /// <summary>
        /// Turns auto refresh off, applies the X, Y and Z rotations as three separate calls in that
        /// order, then turns it back on. The order matters because rotations about different axes
        /// do not commute. Auto refresh ends true even if it was false before the call.
        /// </summary>
        public unsafe void VIEW_RotateCameraByAxis(float x, float y, float z)
        {
            SetAutoRefresh(controlPointer, false);

            JalreRex_Rotate(x, 0.0f, 0.0f);
            JalreRex_Rotate(0.0f, y, 0.0f);
            JalreRex_Rotate(0.0f, 0.0f, z);

            SetAutoRefresh(controlPointer, true);
        }
        /// <summary>
        /// Same pattern as VIEW_RotateCameraByAxis, but each step passes true as the last argument
        /// of JalreRex_RotateByAxis.
        /// </summary>
        public unsafe void VIEW_RotateCameraByScreenAxis(float x, float y, float z)
        {
            SetAutoRefresh(controlPointer, false);

            JalreRex_RotateByAxis(x, 0.0f, 0.0f, true);
            JalreRex_RotateByAxis(0.0f, y, 0.0f, true);
            JalreRex_RotateByAxis(0.0f, 0.0f, z, true);

            SetAutoRefresh(controlPointer, true);
        }

        public unsafe void VIEW_SetEdgeWidthRatio(float ratio)
        {
            // The input is a percentage. It is divided by 100 and clamped to 0..1, so 150 becomes
            // 1 and -20 becomes 0.
            ratio = (float)(ratio / 100.0);

            if (ratio < 0.0f)
                ratio = 0.0f;
            else if (ratio > 1.0f)
                ratio = 1.0f;

            // The clamped ratio picks a fade-out preset: exactly 0 gives preset 0, up to 0.3 gives
            // 1, up to 0.6 gives 2, up to 0.8 gives 3 and anything above gives 4.
            if (ratio == 0.0f)
                JalreRex_SetFadeoutRatioPreset(0);
            else
            {
                if(ratio <= 0.3)
                    JalreRex_SetFadeoutRatioPreset(1);
                else if (ratio <= 0.6)
                    JalreRex_SetFadeoutRatioPreset(2);
                else if (ratio <= 0.8)
                    JalreRex_SetFadeoutRatioPreset(3);
                else
                    JalreRex_SetFadeoutRatioPreset(4);
            }

            // Edge width is the ratio times 2 plus 0.5, so it ranges from 0.5 to 2.5. An input of
            // 50 gives ratio 0.5, preset 2 and width 1.5.
            JalreRex_SetSilhouetteEdgeWidth((float)((ratio * 2.0) + 0.5));
        }
        public unsafe float VIEW_GetEdgeWidthRatio()
        {
            // Inverts the setter's mapping: a width of 1.5 minus 0.5 is 1.0, halved to 0.5, times
            // 100 gives 50. Because the setter clamps, values set through it read back within 0 to
            // 100.
            float shaderRatio = JalreRex_GetSilhouetteEdgeWidth();
            shaderRatio = shaderRatio - 0.5f;
            double ratio = shaderRatio * 0.5;

            return (float)(ratio * 100);
        }

        /// <summary>
        /// Clears per-node custom silhouette edge colors in native code and re-renders right away.
        /// </summary>
        public unsafe void VIEW_SetUseNodeCustomSilhouetteEdgeColorClear()
        {
            JalreRex_SetUseNodeCustomSilhouetteEdgeColorClear();

            Render();
        }

        /// <summary>
        /// The crop-blur ratio and area values are passed through unchanged, with no range check
        /// here.
        /// </summary>
        public unsafe void VIEW_SetCropBlurBackgroundRatio(float ratio)
        {
            JalreRex_SetCropBlurBackgroundRatio(ratio);
        }
        public unsafe float VIEW_GetCropBlurBackgroundRatio()
        {
            return JalreRex_GetCropBlurBackgroundRatio();
        }

        public unsafe void VIEW_SetCropBlurArea(float xMin, float yMin, float xMax, float yMax)
        {
            JalreRex_SetCropBlurArea(xMin, yMin, xMax, yMax);
        }
        public unsafe void VIEW_ReverseCropBlur()
        {
            JalreRex_ReverseCropBlur();
        }

        /// <summary>
        /// Both pivot setters forward to native calls that take no arguments.
        /// </summary>
        public unsafe void VIEW_SetPivotPostionBySelectedNodeCenter()
        {
            JalreRex_SetPivotPositionBySelectedNodeCenter();
        }
        public unsafe void VIEW_SetPivotPostionByCustomSelectedNodeCenter()
        {
            JalreRex_SetPivotPositionByCustomSelectedNodeCenter();
        }
        #endregion
    }
}
