using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BstBinaryBlock
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BstGridSystem
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BstNode
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BstShapeWithAttr
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CCad3DInterface2
{
    internal enum SCENE_MODE
    {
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
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CD2DWnd_Canvas
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CD2DWnd_Control
{
    internal enum RM_D2DCTRL_EDIT_AUTHORITY_USER_TYPE
    {
    }
    internal enum RM_D2DCTRL_GAPMEASURE_CMD
    {
        RM_D2DCTRL_GAPMEASURE_REVIEW_ADD_END,
    }
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CD2DWnd_Objects
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CDSMEMountSimul
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CFLClashSession
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CFLClashTest
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CFLClashTestResult
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct COpenGLAvatar
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct COpenGLFileCompare
{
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
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CRMCAD3D_MEASURE_ISPlaneEdgeHeight
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CRMCad3DNode
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CRMCad3DReview
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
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
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct JalreRexCtrl
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct MEASURE_STYLE
{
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
    _RELEASE2010,
    _RELEASE2013,
    _RELEASE2016,
    _RELEASE2018,
    _RELEASE2020,
    _RELEASE2022,
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct OPENGL_HANDLE3D
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct OPENGL_NODE_GROUP
{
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
[StructLayout(LayoutKind.Sequential, Size = 4)]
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
[StructLayout(LayoutKind.Sequential, Size = 4)]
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
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SCRMCAD3D_REVIEW
{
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
[StructLayout(LayoutKind.Sequential, Size = 4)]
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
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SD2DWND_OBJECTS_TABLE_ROW
{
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
