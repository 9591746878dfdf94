using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal struct BstBinaryBlock
{
    /// <summary>Bit 0: deleted by the user (MODEL_METADATA_Delete/Clear).</summary>
    [FieldOffset(8)] internal int mStatus;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BstGridSystem
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct BstNode
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal struct BstShapeWithAttr
{
    /// <summary>The tree node (CRMCad3DNode) this node or body is shown as; clear of the entity id
    /// at 4 and the flags at 8 that GetEntityId and IsEntityFlag*Set read.</summary>
    [FieldOffset(12)] internal int m_leaf;
}
/// <summary>
/// The engine core (the core handle points at it). The model sits at 24 (the handle the code passes as
/// core + 24); its PMI manager's use-custom-colour flag just before the PMI entity table at core + 7108.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 7112)]
internal struct CCad3DInterface2
{
    [FieldOffset(24)] internal CModel m_model;

    [StructLayout(LayoutKind.Explicit, Size = 7088)]
    internal struct CModel
    {
        [FieldOffset(7080)] internal CPMIManager m_pmiManager;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CPMIManager
    {
        internal bool m_bUseCustomColor;
    }

    /// <summary>Navigation (scene) modes; view preset n selects mode n.</summary>
    internal enum SCENE_MODE
    {
        SCENE_MODE_NORMAL,
        SCENE_MODE_SPACEWALK,
        SCENE_MODE_FLY,
        SCENE_MODE_AVATAR,
        SCENE_MODE_SHOP,
    }
    internal enum ISO_VIEW_DIRECTION_STYLE
    {
    }
    internal enum NODATA_BG_TYPE
    {
    }
}
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal struct CD2DWnd_Canvas
{
    [FieldOffset(12)] internal int m_nCanvasNum;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CD2DWnd_Control
{
    internal enum RM_D2DCTRL_EDIT_AUTHORITY_USER_TYPE
    {
        RM_D2DCTRL_EDIT_AUTHORITY_USER_NORMAL,
        RM_D2DCTRL_EDIT_AUTHORITY_USER_MANAGER,
        RM_D2DCTRL_EDIT_AUTHORITY_USER_ADMIN,
    }
    internal enum RM_D2DCTRL_GAPMEASURE_CMD
    {
        RM_D2DCTRL_GAPMEASURE_REVIEW_ADD_START,
        RM_D2DCTRL_GAPMEASURE_REVIEW_ADD_END,
    }
}
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 17528)]
internal unsafe struct CD2DWnd_Objects
{
    [FieldOffset(0)] internal int m_ID;
    [FieldOffset(4)] internal int m_n3DObjectID;
    [FieldOffset(8)] internal int m_nObjectType;
    [FieldOffset(12)] internal int m_nState_3D;
    [FieldOffset(16)] internal int m_nMeasurementMode;
    [FieldOffset(20)] internal int m_nWorkMode;
    [FieldOffset(24)] internal byte m_bUse;
    [FieldOffset(25)] internal byte m_bErase;
    [FieldOffset(26)] internal byte m_bResource;
    [FieldOffset(27)] internal byte m_bSelected;
    [FieldOffset(28)] internal byte m_bShow;
    [FieldOffset(29)] internal byte m_bUseBracket;
    [FieldOffset(30)] internal byte m_bMirrorX;
    [FieldOffset(31)] internal byte m_bMirrorY;
    [FieldOffset(32)] internal int m_nParentID;
    [FieldOffset(36)] internal int m_nCanvas;
    [FieldOffset(40)] internal int m_nFloatingNumber;
    [FieldOffset(44)] internal fixed char m_szTitle[260];
    [FieldOffset(564)] internal float m_fColorRed;
    [FieldOffset(568)] internal float m_fColorGreen;
    [FieldOffset(572)] internal float m_fColorBlue;
    [FieldOffset(576)] internal int m_nLineType;
    [FieldOffset(580)] internal float m_fTextHeight;
    [FieldOffset(584)] internal float m_fTextBoxThickness;
    [FieldOffset(588)] internal float m_fCurvature;
    [FieldOffset(592)] internal float m_fLeft;
    [FieldOffset(596)] internal float m_fTop;
    [FieldOffset(600)] internal float m_fRight;
    [FieldOffset(604)] internal float m_fBottom;
    [FieldOffset(608)] internal float m_fRotate;
    [FieldOffset(612)] internal float m_fAngleT;
    [FieldOffset(616)] internal float m_fAngleF;
    [FieldOffset(620)] internal int m_nGapModelType;
    [FieldOffset(624)] internal SD2DWND_OBJECTS_TABLE m_Table;
    [FieldOffset(17216)] internal byte m_bUnderLined;
    [FieldOffset(17217)] internal byte m_bStrikethrough;
    [FieldOffset(17228)] internal float m_fRoundDrawScale;
    [FieldOffset(17244)] internal float m_fLineThickness;
    [FieldOffset(17520)] internal float m_fItemScale;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CDSMEMountSimul
{
}
/// <summary>
/// A clash session (the tests of a control) and, in the control, the session IO bound to it.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CFLClashSession
{
    internal int source;
    internal int testCount;
    internal int nextTestId;
    internal int ready;
}
/// <summary>
/// One clash test: its settings and the counts of its groups and translations; the engine keeps
/// the group members and the result beside it.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 48)]
internal struct CFLClashTest
{
    [FieldOffset(0)] internal int id;
    [FieldOffset(4)] internal CtType type;
    [FieldOffset(8)] internal bool useRangeValue;
    [FieldOffset(9)] internal bool useClearance;
    [FieldOffset(10)] internal bool useFlag5;
    [FieldOffset(11)] internal bool usePenetrationTolerance;
    [FieldOffset(12)] internal bool visibleOnly;
    [FieldOffset(13)] internal bool checkAssemblyUnitA;
    [FieldOffset(14)] internal bool checkAssemblyUnitB;
    [FieldOffset(15)] internal bool state;
    [FieldOffset(16)] internal float rangeValue;
    [FieldOffset(20)] internal float clearanceValue;
    [FieldOffset(24)] internal float penetrationTolerance;
    [FieldOffset(28)] internal int bottomLevel;
    [FieldOffset(32)] internal int groupACount;
    [FieldOffset(36)] internal int groupBCount;
    [FieldOffset(40)] internal int translationCount;

    internal enum CtType
    {
    }
}
/// <summary>
/// The result of a clash test (or one of its sub-results): the clashing pairs it counts.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CFLClashTestResult
{
    internal int testId;
    internal int itemCount;
    internal int subResultCount;
    internal int subIndex;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 2588)]
internal struct COpenGLAvatar
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct COpenGLFileCompare
{
    internal enum DISPLAY_TYPE
    {
    }
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct COpenGLFont
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct COpenGLRenderBK
{
    internal enum BK_TYPE
    {
    }
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct COpenGLViewerMiniView
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CRMAvatarMan
{
}
/// <summary>An ISPlane edge height measure: a review (SCRMCAD3D_REVIEW) whose folder kind is its dwType
/// and whose font size is its dwTextSize.</summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 64)]
internal struct CRMCAD3D_MEASURE_ISPlaneEdgeHeight
{
    [FieldOffset(8)] internal int dwType;
    [FieldOffset(56)] internal int dwTextSize;
}
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 48)]
internal unsafe struct CRMCad3DNode
{
    /// <summary>Row of the node in the model tree (OBJECT3D_GetNodeIndex reads it at 0xC).</summary>
    [FieldOffset(0xC)] internal int m_nIndex;
    /// <summary>The BstNode (or body) behind the tree node, read by GetNodeHandle at 16.</summary>
    [FieldOffset(16)] internal int m_pNode;
    [FieldOffset(20)] internal int m_nNodeType;
    [FieldOffset(24)] internal int depth;
    /// <summary>Tree index of the parent, -1 for a root.</summary>
    [FieldOffset(28)] internal int m_nParentID;
    [FieldOffset(32)] internal int m_nPrimitiveType;
    [FieldOffset(36)] internal int m_pNativeModel;
    [FieldOffset(40)] internal CRMCad3DNode* m_pInterface;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CRMCad3DReview
{
}
[NativeCppClass]
/// <summary>The viewer; its first int is the core handle, the watermark text is at 874428.</summary>
[StructLayout(LayoutKind.Sequential, Size = 874940)]
internal struct CRMViewerCtrl
{
}
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
internal unsafe delegate void DelegateCallbackFunction(int eventID, byte* pData, void* pThis);
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
internal unsafe delegate void DelegateCallbackFunction2(int eventID, byte* pData, void* pThis, int iMsg);
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
internal unsafe delegate void DelegateCallbackFunction3(int eventID, byte* pData, void* pThis, int iNodeId, int iBodyId, [MarshalAs(UnmanagedType.U1)] bool bAddFile);
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
internal unsafe delegate void DelegateCallbackFunction4(int eventID, byte* pData, void* pThis);
/// <summary>
/// The native control behind a JalreRex. Fields sit at the 32-bit offsets that Module1 reads: the
/// core handle at 16, the licence object (auth id) at 32, the last licence result at 36, the product
/// last tried at 40, a flag at 44, the module instance at 28 and the render mode at 308; bytes 52 to
/// 78 hold flags that the code writes by offset. The sub-objects follow from 0x8000.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 0x10000)]
internal unsafe struct JalreRexCtrl
{
    [FieldOffset(16)] internal int csmCrThis;
    [FieldOffset(20)] internal int document;
    [FieldOffset(28)] internal int mInstance;
    [FieldOffset(32)] internal int mAuthID;
    [FieldOffset(40)] internal int mAuthProduct;
    [FieldOffset(0x100)] internal CRMViewerCtrl* m_pView;
    [FieldOffset(0x108)] internal CCad3DInterface2* mCad3DInterface;
    [FieldOffset(0x110)] internal bool m_bActivateModelTree;
    [FieldOffset(0x111)] internal bool m_bEnableSelection;
    [FieldOffset(0x112)] internal bool m_bEnableSelectionRButtonUp;
    [FieldOffset(0x113)] internal bool isClashInProgress;
    [FieldOffset(0x114)] internal bool measure_custom_mode;
    [FieldOffset(0x118)] internal int bOBJECT3D_TRANSFORM_MOVE_OR_MOVERECURSIVE;
    [FieldOffset(308)] internal int mRenderMode;
    [FieldOffset(0x8000)] internal MODELTREE modeltree;
    [FieldOffset(0x8100)] internal SCRMCAD3D_REVIEWS REVIEW;
    [FieldOffset(0x8200)] internal REVIEW_ANIMATION_AND_MEASURE REVIEW_ANIMATION_AND_MEASURE;
    [FieldOffset(0x8300)] internal SCRMCAD3D_REMOVE_AND_DELETE REMOVE_AND_DELETE;
    [FieldOffset(0x8400)] internal SCRMCAD3D_REVIEW_DRAW REVIEW_DRAW;
    [FieldOffset(0x8500)] internal SCRMCAD3D_REVIEW_COMMENTS REVIEW_COMMENTS;
    [FieldOffset(0x8600)] internal SCRMCAD3D_USERVIEWS USERVIEW;
    [FieldOffset(0x8700)] internal OBJECT3D_MOVE_BODY OBJECT3D_MOVE_BODY;
    [FieldOffset(0x8800)] internal TRANSFORM OBJECT3D_TRANSFORM;
    [FieldOffset(0x8900)] internal CUSTOMGROUP OBJECT3D_CUSTOMGROUP;
    [FieldOffset(0x8A00)] internal OBJECT3D_GEOMETRY_PROPERTY OBJECT3D_GEOMETRY;
    [FieldOffset(0x8B00)] internal CFLClashSession clashSessionIO;

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct MODELTREE
    {
        internal int ph_modeltree_wg;
        internal int ph_modeltree_wg_dirty;
    }

    [StructLayout(LayoutKind.Sequential, Size = 64)]
    internal struct TRANSFORM
    {
        internal OPENGL_HANDLE3D m_handle3D;
        internal OPENGL_QUEUE m_priorityQueue;
    }

    [StructLayout(LayoutKind.Sequential, Size = 64)]
    internal struct CUSTOMGROUP
    {
        internal Color4f m_cSobelEdgeColor;
        internal int m_listNodeGroup;
    }
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct MEASURE_STYLE
{
    internal Color4f m_cFontColor;
    internal int m_nFontSize;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct OBJECT3D_GEOMETRY_PROPERTY
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct OBJECT3D_MOVE_BODY
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct OBJECT3D_TRANSFORM
{
}
internal enum OPENGL_EXPORT2D_DWG_VERSION
{
    _RELEASE2010 = 0,
    _RELEASE2013 = 1,
    _RELEASE2016 = 2,
    _RELEASE2018 = 3,
    _RELEASE2020 = 4,
    _RELEASE2022 = 5,
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct OPENGL_HANDLE3D
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 32)]
internal struct OPENGL_NODE_GROUP
{
    [FieldOffset(4)] internal int m_bUseSobelEdgeCustomColor;
    [FieldOffset(8)] internal Color4f m_cSobelEdgeCustomColor;
    [FieldOffset(24)] internal int m_nSobelEdgeType;
    [FieldOffset(28)] internal int m_nSobelEdgeWidthType;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct OPENGL_QUEUE
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct REVIEW_ANIMATION_AND_MEASURE
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct SAVATAR_COL_RESULT
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SCAD3DINTERFACE2_CAMERA_INFO
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SCAD3DINTERFACE2_GET_MATTERPROPERTY
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 296)]
internal struct SCAD3D_TRIANGLE_3
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SCAD3D_USERVIEW_ITEM_DRAW_STATE
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SCRMCAD3D_REMOVE_AND_DELETE
{
}
/// <summary>
/// One review (note, measure, placed symbol, review drawing, folder). The code names some slots
/// twice: type, kind and m_nReviewKind are the one kind slot; isDisplay and m_bVisibled the one
/// visible flag; isSelection and m_bSelected the one selected flag.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 64)]
internal unsafe struct SCRMCAD3D_REVIEW
{
    internal enum Type
    {
        TEXT = 1,
    }
    [FieldOffset(0)] internal int m_nID;
    [FieldOffset(4)] internal int type;
    [FieldOffset(4)] internal int kind;
    [FieldOffset(4)] internal int m_nReviewKind;
    [FieldOffset(8)] internal int m_nFolderKind;
    [FieldOffset(12)] internal bool isDisplay;
    [FieldOffset(12)] internal byte m_bVisibled;
    [FieldOffset(13)] internal bool isSelection;
    [FieldOffset(13)] internal byte m_bSelected;
    [FieldOffset(16)] internal char* name;
    [FieldOffset(24)] internal float translateX;
    [FieldOffset(28)] internal float translateY;
    [FieldOffset(32)] internal float translateZ;
    [FieldOffset(36)] internal float textHeight;
    [FieldOffset(40)] internal MEASURE_STYLE m_cFont;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SCRMCAD3D_REVIEWS
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SCRMCAD3D_REVIEW_COMMENTS
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SCRMCAD3D_REVIEW_DRAW
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 576)]
internal struct SCRMCAD3D_REVIEW_EXT_STYLE_1
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SCRMCAD3D_REVIEW_SURFACE_STYLE
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SCRMCAD3D_USERVIEWS
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SD2DWND_BACKUP_COLUMN
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SD2DWND_CANVAS_DEFAULT
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SD2DWND_OBJECTS_TABLE_COLUMN
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 12)]
internal struct SD2DWND_OBJECTS_TABLE_ROW
{
    [FieldOffset(0)] internal int m_nColumnNum;
}
/// <summary>A table object's table; the row array is kept as the int address the 32-bit engine stores.</summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe struct SD2DWND_OBJECTS_TABLE
{
    [FieldOffset(0)] internal int m_nRowNum;
    [FieldOffset(4)] internal int m_nColumnNum;
    [FieldOffset(8)] internal int m_nRowAddress;
    [FieldOffset(12)] internal int m_nTrueMeasureCellNum;
    [FieldOffset(16)] internal byte m_bUseRegex;
    [FieldOffset(20)] internal int m_nRegex;
    internal SD2DWND_OBJECTS_TABLE_ROW* m_pRow { get { return (SD2DWND_OBJECTS_TABLE_ROW*)m_nRowAddress; } }
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SHADERLIGHTOPTION
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SOGLRENDER_CRASHINFO
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SOGLRENDER_GRIDDATA_INFO
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SOGLRENDER_RESULT_VIEW_MODE
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SOPENGL2DCAMERA_BACKKUP
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SOPENGLANIMATION_GROUPANIMATION2_KEY
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SOPENGLANIMATION_GROUPANIMATION_KEY
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SOPENGLCAMERA_BACKKUP
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SOPENGL_PIPE
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ShLicense
{
    internal enum AuthenticatedResults
    {
        ANS_ERROR_HOST_UNREACHABLE,
        ANS_SUCCESS,
    }
    internal enum PRODUCT_PLATFORM
    {
        PP_X64,
        PP_X86,
    }
}
