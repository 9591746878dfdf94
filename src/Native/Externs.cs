/*
 * Declares, as static externs on Module1, the CRT, C++ library, MFC, drawing, container,
 * tree-control and engine routines of the native side, grouped by kind. Alongside them sit the
 * static fields that startup, exit and facet handling share. JalreRex.JalreRexAuthProductID reads
 * one of these fields, cmk. ModuleUninitializer offers an unload handler list, and the small
 * Unsafe class computes typed pointer offsets.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// Engine, MFC, C++ library and CRT-startup natives that have no DLL here and that no public call
/// reaches: extern declarations in the form the files use for native code (calling one throws),
/// and the native globals that the startup and facet code reads and writes.
/// </summary>
internal partial class Module1
{
    // CRT startup state (Module1.NodePropertiesAndStartup.cs)
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    internal static uint __scrt_native_dllmain_reason;
    internal static Progress CurrentDomain_InitializedPerProcess;
    internal static Progress CurrentDomain_InitializedPerAppDomain;
    internal static Progress CurrentDomain_InitializedNative;
    internal static Progress CurrentDomain_InitializedVtables;
    internal static int CurrentDomain_Uninitialized;
    internal static int AllDomains_Count;
    internal static int CurrentDomain_Initialized;
    internal static bool DefaultDomain_Entered;
    internal static bool DefaultDomain_InitializedPerProcess;
    internal static bool DefaultDomain_InitializedNative;
    internal static bool CurrentDomain_IsDefaultDomain;
    internal static bool DefaultDomain_InitializedNativeFromCCTOR;

    // CRT exit list and facet list (Module1.CrtExitListAndFacets.cs)
    internal unsafe static delegate*<void>* __onexitbegin_m;
    /// <summary>
    /// Each entry is a delegate*&lt;void&gt;, a managed function pointer with no arguments and no
    /// result. This is the same type _atexit_m below accepts.
    /// </summary>
    internal unsafe static delegate*<void>* __onexitend_m;
    internal static uint __exit_list_size;
    internal unsafe static std._Fac_node* _Fac_head;

    // Set once the module is initialized (Module1.AtlGdiplusWrappers.cs); licence product under check, or -1.
    internal static bool moduleInitialized;
    /// <summary>
    /// JalreRex.JalreRexAuthProductID returns this value unchanged. Being static, it is one value
    /// for all controls.
    /// </summary>
    internal static int cmk = -1;

    // C++ runtime (msvcp) exception_ptr and CRT startup/exit
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __ExceptionPtrCopy(std.exception_ptr* _Dest, std.exception_ptr* _Src);

    /// <summary>
    /// Every extern here carries the same two attributes. PreserveSig keeps the native signature
    /// exactly as declared, so an int status comes back as a value instead of becoming an
    /// exception. SuppressUnmanagedCodeSecurity skips the runtime's permission stack walk on each
    /// call. __ExceptionPtrDestroy pairs with __ExceptionPtrCopy: each copy made into a
    /// std.exception_ptr is released by one destroy.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __ExceptionPtrDestroy(std.exception_ptr* _Ptr);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _app_exit_callback();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _exit_callback();

    /// <summary>
    /// _cexit is the CRT routine that runs the registered exit handlers and flushes streams while
    /// leaving the process running.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _cexit();

    /// <summary>
    /// Takes a managed function pointer, the same entry type as __onexitbegin_m and __onexitend_m
    /// point to, and returns an int status.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int _atexit_m(delegate*<void> func);

    /// <summary>
    /// Both routines walk an array of count elements, each size bytes long, starting at ptr, and
    /// call the given function on every element. __ehvec_ctor also receives the destructor, so it
    /// can destroy the elements already built if a constructor throws partway.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __ehvec_dtor(void* ptr, uint size, uint count, delegate*<void*, void> destructor);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __ehvec_ctor(void* ptr, uint size, uint count, delegate*<void*, void> constructor, delegate*<void*, void> destructor);

    /// <summary>
    /// [return: MarshalAs(U1)] reads the native result as one byte, 0 for false and anything else
    /// true. Without it, bool would be marshalled as a four-byte BOOL. The same rule applies to
    /// every U1 parameter and return in this class.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool DefaultDomain_HasPerProcess();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool DefaultDomain_HasNative();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DefaultDomain_Initialize();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void LanguageSupport_Initialize(LanguageSupport* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DefaultDomain_Uninitialize();

    /// <summary>
    /// SetLockTarget and GetLockTarget pass and return a managed object reference rather than a
    /// pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SetLockTarget(object value);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern object GetLockTarget();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void FreeLockObject();

    /// <summary>
    /// Takes one node of the facet list that _Fac_head begins.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyFacetNode(std._Fac_node* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void TidyFacetListAtExit();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ReleaseManagedClassFactoriesAtExit();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void InitializeModule();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void fjx();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void fjy();

    /// <summary>
    /// The C++ library helper that throws std::bad_alloc. It does not return normally.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _Xbad_alloc();

    /// <summary>
    /// The Win32 call: a nonzero result means the critical section was set up, and zero means
    /// failure. dwSpinCount sets how often a waiting thread spins before blocking.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* lpCriticalSection, uint dwSpinCount, uint Flags);

    // MFC
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HINSTANCE__* AfxFindResourceHandle(ushort lpszName, int lpszType);

    /// <summary>
    /// AfxFindResourceHandle above takes the resource name as a ushort, so only integer resource
    /// ids fit it. AfxGetModuleState returns an untyped pointer, which callers cast to the state
    /// structure they need.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* AfxGetModuleState();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ATL.IAtlStringMgr* AfxGetStringManager();

    /// <summary>
    /// The three AfxThrow calls raise MFC exceptions and do not return. AfxThrowOleException
    /// carries the given status code sc.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void AfxThrowInvalidArgException();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void AfxThrowMemoryException();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void AfxThrowOleException(int sc);

    /// <summary>
    /// AttachDcHandle and AttachGdiHandle take an existing wrapper and a raw handle and return an
    /// int. DcFromHandle and GdiObjectFromHandle take only the handle and return a wrapper pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int AttachDcHandle(CDC* dc, HDC__* hDC);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int AttachGdiHandle(CGdiObject* gdiObject, void* hObject);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CDC* DcFromHandle(HDC__* hDC);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CGdiObject* GdiObjectFromHandle(void* hObject);

    /// <summary>
    /// Takes the device context as a raw HDC__ handle rather than a CDC wrapper.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CGdiObject* SelectGdiObject(HDC__* hDC, void* hObject);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void BaseFocusChanged(CWnd* wnd, CWnd* pOldWnd);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void BaseInitialUpdate(CWnd* wnd);

    /// <summary>
    /// BasePreTranslateMessage returns an int. In MFC's convention it is nonzero when the message
    /// has been handled and should not be dispatched further.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int BasePreTranslateMessage(CWnd* wnd, tagMSG* pMsg);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CallDefaultProc(CWnd* wnd);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void FocusWindow(CWnd* wnd);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint GetWindowStyle(CWnd* wnd);

    /// <summary>
    /// dwRemove and dwAdd are style bit masks, and nFlags is passed through as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int ModifyWindowStyle(CWnd* wnd, uint dwRemove, uint dwAdd, uint nFlags);

    /// <summary>
    /// These getters return pointers to the CRuntimeClass and AFX_MSGMAP tables of the base classes
    /// they name.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CRuntimeClass* GetBaseRuntimeClass();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CRuntimeClass* GetDcBaseRuntimeClass();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern AFX_MSGMAP* GetCompartmentBaseMessageMap();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern AFX_MSGMAP* GetMultiSelectBaseMessageMap();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern AFX_MSGMAP* GetTreeBaseMessageMap();

    /// <summary>
    /// nStateMask selects which state bits come back, and bits outside the mask are not reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint GetTreeItemState(CTreeCtrl* tree, _TREEITEM* hItem, uint nStateMask);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int ItemHasChildren(CTreeCtrl* tree, _TREEITEM* hItem);

    /// <summary>
    /// Same parameters as SetTreeItemWithText below, except that lpszItem is an int rather than a
    /// char*. The caller selects the overload by the type of that argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SetTreeItem(CTreeCtrl* tree, _TREEITEM* hItem, uint nMask, int lpszItem, int nImage, int nSelectedImage, uint nState, uint nStateMask, int lParam);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SetTreeItemWithText(CTreeCtrl* tree, _TREEITEM* hItem, uint nMask, char* lpszItem, int nImage, int nSelectedImage, uint nState, uint nStateMask, int lParam);

    /// <summary>
    /// bCheckBoxes goes over as a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void InitializeTreeStyle(CTreeCtrlBase* tree, [MarshalAs(UnmanagedType.U1)] bool bCheckBoxes);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CallDefaultWindowProc(CWnd* wnd);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int AttachGdiObject(CGdiObject* gdiObject, void* hObject);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void BasePreSubclassWindow(CWnd* wnd);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int PropertyTreeBasePreTranslateMessage(CWnd* wnd, tagMSG* pMsg);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SetWindowFocus(CWnd* wnd);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void BaseKillFocus(CWnd* wnd, CWnd* pOldWnd);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CImageList* ImageListFromHandle(void* hImageList);

    /// <summary>
    /// Unlike the other window calls in this group, this one takes the window handle as an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CWnd* WindowFromHandle(int hWnd);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CRuntimeClass* GetPropertyTreeBaseRuntimeClass();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern AFX_MSGMAP* GetPropertyTreeBaseMessageMap();

    /// <summary>
    /// CopyConstructCString, DestroyCString, CompareCString and ReleaseCopyableValue all work on
    /// the same ATL.CopyableValue4 type. CopyConstructCString builds self from source.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CopyConstructCString(ATL.CopyableValue4* self, ATL.CopyableValue4* source);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyCString(ATL.CopyableValue4* self);

    /// <summary>
    /// Compares against a plain UTF-16 char* rather than another CopyableValue4.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CompareCString(ATL.CopyableValue4* str1, char* psz2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ReleaseCopyableValue(ATL.CopyableValue4* value);

    // drawing helpers
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void Fill4ColorsGradient(HDC__* hDC, CRect rect, uint c1, uint c2, uint c3, uint c4, int bHorz, int nPercentage, byte byAlpha);

    /// <summary>
    /// Fill4ColorsGradient above takes its rectangle by value as a CRect, while FillGradient takes
    /// a tagRECT pointer that must stay fixed for the call. byAlpha is a byte, 0 to 255.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int FillGradient(HDC__* hDC, tagRECT* pRect, uint c1, uint c2, int nGradientType, byte byAlpha);

    /// <summary>
    /// The rectangle is passed by value here, and bFill as a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DrawSimpleRoundRectBorder(CDC* dc, tagRECT rect, uint clrBorder, [MarshalAs(UnmanagedType.U1)] bool bFill);

    /// <summary>
    /// The CGDI_Objects calls all take the drawing object first. Colours throughout this group
    /// travel as uint values.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SelectPen(CGDI_Objects* gdi, int style, int width, uint color);

    /// <summary>
    /// Takes four float ranges and five colours, followed by bVertical as a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DrawGradientRect(CGDI_Objects* gdi, int x, int y, int width, int height, float fRange1, float fRange2, float fRange3, float fRange4, uint col1, uint col2, uint col3, uint col4, uint col5, [MarshalAs(UnmanagedType.U1)] bool bVertical);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void FillSolidRect(CGDI_Objects* gdi, int x, int y, int width, int height, uint color);

    /// <summary>
    /// Takes two corners, x1/y1 and x2/y2, whereas FillSolidRect above takes one corner plus a
    /// width and height.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DrawRoundedRectOutline(CGDI_Objects* gdi, int x1, int y1, int x2, int y2, int radius, uint color, int width);

    /// <summary>
    /// bOutline is a one-byte bool, and both an outline colour and a fill colour are passed every
    /// time.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DrawCircle(CGDI_Objects* gdi, int x, int y, int radius, uint colOutline, uint colFill, [MarshalAs(UnmanagedType.U1)] bool bOutline, int width);

    // std containers and strings
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NarrowString* AppendCString(NarrowString* str, sbyte* _Ptr, uint _Count);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ZeroVectorProxy(std.IntVector* self, std.IntVector* source);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void InitContainerProxy(std.MovableValue12* self, std.MovableValue12* source);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* AllocateFloatTreeHead(std.FloatTree* tree);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.BucketNode* AllocateHeadNode(std.BucketMap* map, std.BucketNode* _Next, std.BucketNode* _Prev);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* AllocateTreeHead(std.BigTree* tree);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ListNode* BuyNode(std.ListHead* list, std.PointerRange* _Val);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ListNode* CreateHeadNode(std.ListHead* list);

    /// <summary>
    /// InsertNode and InsertStringTreeNode write their outcome through result instead of returning
    /// it. _Multi is passed on as a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void InsertNode(std.MapBase* map, std.InsertResult* result, [MarshalAs(UnmanagedType.U1)] bool _Multi, std.ListValue* _Keyval, std.ListNode* _Newnode);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CleanupIteratorBase(std.BitVectorBase* self);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ReleaseIteratorBase(std.BitVectorBase* self);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ClearNodeStorage(std.MeshPointerVector* vector);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ConstructNodeHolder(std.NodeHolder* self);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DisposeNodeHolder(std.NodeHolder* self);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void TidyContainer(std.NodeContainer* container);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CopyConstructShString(ShString* self, ShString* source);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyShString(ShString* self);

    /// <summary>
    /// The UninitializedCopy family copies the range from _First up to _Last into raw memory at
    /// _Dest using _Al. Each returns a pointer just past the last element written.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ShString* UninitializedCopyStrings(std.ShStringVectorIterator _First, std.ShStringVectorIterator _Last, ShString* _Dest, std.ShStringAllocator* _Al);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyAndFreeAzy(Vector3PairVector* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyAndFreeBag(bag* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyAndFreeBai(bai* a);

    /// <summary>
    /// DestroyAndFreeBai is overloaded on bai* and std.bai*, and the pointer type at the call site
    /// decides which native routine runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyAndFreeBai(std.bai* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ReleaseBlock(uint handle);

    /// <summary>
    /// ReleaseBlock has one overload taking a uint and one taking a bah pointer. A pointer does not
    /// convert to uint implicitly, so the argument's type alone picks the overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ReleaseBlock(bah* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* AllocateListHeadNode(std.ListHead* list);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* FindKeyNode(std.MapBase* map, int* _Keyval);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ReservePartPointers(std.MovableValue12* self, uint flags);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.WideStringHeader* AssignWideChars(std.WideStringHeader* str, char* _Ptr, uint _Count);

    /// <summary>
    /// AssignWideChars is declared for std.WideStringHeader and again for the WideStringHeader
    /// outside std. These are distinct types, so the header's namespace picks the overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern WideStringHeader* AssignWideChars(WideStringHeader* str, char* _Ptr, uint _Count);

    /// <summary>
    /// _Built is a one-byte bool, and _Newsize is a uint.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void TidyWideString(WideStringHeader* str, [MarshalAs(UnmanagedType.U1)] bool _Built, uint _Newsize);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CompareWideString(std.WideStringHeader* _Left, char* _Right);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void eyu(std.ShStringMapIteratorBase* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void eyv(std.pr* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ShStringMapNode* AllocateStringTreeHead(std.ShStringMapStorage* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.WideStringHeader* fbn(std.WideStringHeader* str, char* _Ptr, uint _Count);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ShStringMapNode* BuyStringTreeNode(std.ShStringMapStorage* a, std.ShStringMapEmplacePair* _Val);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void InsertStringTreeNode(std.ShStringMapTree* a, std.ShStringMapInsertResult* result, [MarshalAs(UnmanagedType.U1)] bool _Multi, std.ShStringMapValue* _Keyval, std.ShStringMapNode* _Newnode);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void fct(std.ShStringMapIteratorBase* a);

    /// <summary>
    /// The Delete... calls in this group each take a buffer as a uint plus a flags word.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DeleteRangeBuffer(uint buffer, uint flags);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DeleteTableRowItems(uint buffer, uint flags);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DeleteBphBuffer(uint buffer, uint flags);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DeleteTreeItemArray(uint items, uint flags);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ClearFlagNoteStorage(std.FlagNoteStorage* self);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ClearRoughnessStorage(std.RoughnessStorage* self);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ClearGeomToleranceStorage(std.GeomToleranceStorage* self);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ClearFlagNoteBuffer(std.FlagNoteBuffer* self);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ClearDimensionStorage(std.DimensionStorage* self);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ClearDisplayPropertyStorage(std.DisplayPropertyStorage* self);

    /// <summary>
    /// Takes the same _Built and _Newsize pair as TidyWideString, but for NarrowStdString.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void TidyNarrowString(NarrowStdString* str, [MarshalAs(UnmanagedType.U1)] bool _Built, uint _Newsize);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CopyNarrowString(NarrowStdString* str, NarrowStdString* _Right);

    /// <summary>
    /// The fill character _Ch is passed as an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ResizeNarrowString(NarrowStdString* str, uint _Newsize, int _Ch);

    /// <summary>
    /// The only extern in this class that takes a managed string. The NarrowStdString pointer is
    /// its second argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void MarshalToNarrowString(string value, NarrowStdString* str);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CopyConstructNarrowString(NarrowStdStringAllocatorBase* _Al, NarrowStdString* _Ptr, NarrowStdString* _Val);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* AllocateNodeTreeHead(TreeHead* tree);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void fub(NodeIterator* iterator);

    /// <summary>
    /// fub is overloaded on NodeIterator* and std.TreeNode2IteratorBase*, and the argument's
    /// pointer type selects the native routine.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void fub(std.TreeNode2IteratorBase* iterator);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void AssignFreePointsVector(std.FreePointsVector* self, std.FreePointsVector* source);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CopyConstructRoughness(BstPMIItemRoughness* self, BstPMIItemRoughness* source);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CopyConstructDimension(BstPMIItemDimension* self, BstPMIItemDimension* source);

    /// <summary>
    /// Takes a flags int next to the value pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyNodeValue(NodeValue* value, int flags);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CopyConstructAjg(ajg* self, ajg* source);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void gvu(bbj* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void gvv(bbk* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void TidyTriangleVector(TriangleVector* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* AllocateBaeHead(std.bbn* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* AllocateBadHead(std.IntToVector3dMapStorage* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* AllocateBabHead(std.bbw* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* AllocateBaaHead(std.IntToVectorMapStorage* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* AllocateBacHead(bcd* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void hwv(std.IntToVector3dMapIteratorBase* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void hww(std.IntToVectorMapIteratorBase* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void TidyWideStringVector(std.WideStringVector* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern WideStringHeader* UninitializedCopyWideStrings(WideStringHeader* _First, WideStringHeader* _Last, WideStringHeader* _Dest, std.WideStringElementAllocator* _Al);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyBlockNode(BlockNode* node);

    /// <summary>
    /// ijv and ijw each take a first element, a uint count, an allocator, and an AllocatorTag2
    /// passed by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ijv(BlockNode* _First, uint _Count, NodeAllocator* _Al, AllocatorTag2 tag);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ijw(SD2DWND_BACKUP_COLUMN* _First, uint _Count, ColumnAllocator* _Al, AllocatorTag2 tag);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern SD2DWND_BACKUP_COLUMN* UninitializedCopyColumns(SD2DWND_BACKUP_COLUMN* _First, SD2DWND_BACKUP_COLUMN* _Last, SD2DWND_BACKUP_COLUMN* _Dest, ColumnAllocator* _Al);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyBackupColumn(ColumnAllocatorAlloc* _Al, SD2DWND_BACKUP_COLUMN* _Ptr);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CopyConstructBackupColumn(SD2DWND_BACKUP_COLUMN* self, SD2DWND_BACKUP_COLUMN* source);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern cfl.pf* UninitializedCopyPfIterators(std.bkw _First, std.bkw _Last, cfl.pf* _Dest, std.bkz* _Al);

    /// <summary>
    /// The move and copy variants take the same arguments, including two tag values passed by
    /// value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern cfl.pf* UninitializedMovePfRange(cfl.pf* _First, cfl.pf* _Last, cfl.pf* _Dest, std.bkz* _Al, std._General_ptr_iterator_tag tag1, std._Any_tag tag2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern cfl.pf* UninitializedCopyPfRange(cfl.pf* _First, cfl.pf* _Last, cfl.pf* _Dest, std.bkz* _Al, std._General_ptr_iterator_tag tag1, std._Any_tag tag2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyBlmStream(std.blm* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyBlnStream(std.bln* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SetPutbackGetArea(std.WideFileBuffer* fileBuffer);

    /// <summary>
    /// which takes a value of the nested WideFileBuffer._Initfl type.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void InitFileBuffer(std.WideFileBuffer* fileBuffer, _iobuf* file, std.WideFileBuffer._Initfl which);

    /// <summary>
    /// Returns an int and takes two extra ints, unlike the other Allocate...Head calls, which
    /// return pointers.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int AllocateBloHead(std.blx* a, int b, int c);

    /// <summary>
    /// Returns the wide codecvt facet of the given locale.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.WideCodecvt* UseCodecvtFacet(std.locale* _Loc);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void kgf(std.abq* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CopyConstructRecord(std.RecordVector* self, std.RecordVector* source);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern PaddingBlock12* UninitializedCopyBlockIterators(std.RecordIterator _First, std.RecordIterator _Last, PaddingBlock12* _Dest, std.Allocator* _Al);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern PaddingBlock12* UninitializedCopyBlocks(PaddingBlock12* _First, PaddingBlock12* _Last, PaddingBlock12* _Dest, std.Allocator* _Al);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ReserveRecords(std.RecordList* self, uint flags);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.RecordVector* UninitializedCopyRecords(std.RecordVector* _First, std.RecordVector* _Last, std.RecordVector* _Dest, std.RecordAllocator* _Al);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ReleaseShString(ShString* str);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DecrementReadPointer(std.WideStreamBuffer* streamBuffer);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern char* GetReadBufferStart(std.WideStreamBuffer* streamBuffer);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void InitStreamBuffer(std.WideStreamBuffer* streamBuffer);

    /// <summary>
    /// Returns, as a one-byte bool, whether the facet performs no conversion at all, which is the
    /// C++ codecvt always_noconv query.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool CodecvtAlwaysNoconv(std.codecvt_base* facet);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern char* GetReadPointer(std.WideStreamBuffer* streamBuffer);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyStreamBase(std.xe* a);

    /// <summary>
    /// The ATL routine that turns a SYSTEMTIME into an OLE automation date, written through date.
    /// The int result is nonzero on success.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int AtlConvertSystemTimeToVariantTime(_SYSTEMTIME* systimeSrc, double* date);

    // engine, tree control and licence natives
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ApplyBoxAndModelVisibility(CompartmentTree* tree, _TREEITEM* item, [MarshalAs(UnmanagedType.U1)] bool showBox, [MarshalAs(UnmanagedType.U1)] bool showModel);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetItemId(CompartmentTree* tree, _TREEITEM* item);

    /// <summary>
    /// ToggleCompartmentVisibility and ToggleModelVisibility take the engine as a raw byte pointer
    /// plus an int id.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ToggleCompartmentVisibility(byte* engine, int id);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ToggleModelVisibility(byte* engine, int id);

    /// <summary>
    /// nSBCode and nPos are passed as uint values alongside the window handle.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void OnScrollbarScroll(SHTree_Scrollbar* scrollbar, HWND__* hWnd, uint nSBCode, uint nPos);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ResetTree(SHTree* tree);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void InitTreeColumns(SHTree_Column* column, HWND__* hWnd, void* tree);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void RebuildTreeItems(SHTree_Data* data, [MarshalAs(UnmanagedType.U1)] bool bUpdate);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SetTreeItemNodeName(SHTree_Data* data, ShMiscNode* node, char* pName);

    /// <summary>
    /// The tree mouse handlers take the point by value as a tagPOINT. OnTreeMouseWheel takes only a
    /// short delta, with no point.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void OnTreeLeftButtonDown(SHTree_Events* events, tagPOINT pt);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void OnTreeLeftButtonUp(SHTree_Events* events, tagPOINT pt);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void OnTreeRightButtonDown(SHTree_Events* events, tagPOINT pt);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void OnTreeRightButtonUp(SHTree_Events* events, tagPOINT pt);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void OnTreeMouseMove(SHTree_Events* events, tagPOINT pt);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void OnTreeMouseWheel(SHTree_Events* events, short zDelta);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DrawTree(SHTree_Render* render);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ShMiscNode* BstModel_GetMiscNode(BstModel* model, int id);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyVizCtrl(JalreRexCtrl* control);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ReleaseControlResources(JalreRexCtrl* control);

    /// <summary>
    /// This call and the interface calls after it take their target as an int rather than a typed
    /// pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ReleaseReviewResources(int reviews);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DisposeInterface(int core);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetPrimitiveCount(int core);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SetInterfaceActiveItem(int core, int id);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SetInterfaceZoomRatio(int core, float ratio);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SetLevel(int core, int level);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SetLevelEnabled(int core, [MarshalAs(UnmanagedType.U1)] bool enabled);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void UpdateReviewGrid(CRMCad3DReview* review);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ReleaseVyHandle(VyHandle* handle);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void TidyFloatVector(VyHandle* handle);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void iat(JalreRexCtrl* control);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void JalreRexCtrl_OnBinaryLoaded(JalreRexCtrl* control);

    /// <summary>
    /// The answer comes back as a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool JalreRexCtrl_CanLoadBinary(JalreRexCtrl* control);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CCad3DInterface2_Destruct(CCad3DInterface2* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CCad3DMessageString_SetString(CCad3DMessageString* messages, int ID, char* szString);

    /// <summary>
    /// pChangedNodeIdx and changedCount describe one array: the pointer must address at least
    /// changedCount ints and stay pinned for the call. bUseCamera and bUseModel are one-byte bools.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int Animation_AddKeyWithChangedNodes(int core, float fTime, [MarshalAs(UnmanagedType.U1)] bool bUseCamera, [MarshalAs(UnmanagedType.U1)] bool bUseModel, int baselineKeyID, int* pChangedNodeIdx, int changedCount);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CollisionCheck_Destruct(CollisionCheck* a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lnt(int a);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lnu(int a, int index);

    /// <summary>
    /// pBinary and size describe one byte buffer, and the result is a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool LoadModelFromBinary(int a, byte* pBinary, int size);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void BstModel_Destruct(BstModel* model);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ShU3DWriter_Destruct(ShU3DWriter* writer);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ShSTLWriter_Destruct(ShSTLWriter* writer);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ShWfObjWriter_Destruct(ShWfObjWriter* writer);

    /// <summary>
    /// The key and value are narrow sbyte* strings, unlike the UTF-16 char* strings used elsewhere.
    /// recursive and flag are one-byte bools.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void BstNode_SetProperty(BstNode* node, sbyte* pszKey, sbyte* pszVal, [MarshalAs(UnmanagedType.U1)] bool recursive, [MarshalAs(UnmanagedType.U1)] bool flag, int depth);

    /// <summary>
    /// Takes the same ShLicense type that JalreRex casts mAuthID to.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestructLicense(ShLicense* license);
}

/// <summary>
/// The CRT's list of handlers to run when the module unloads.
/// </summary>
internal class ModuleUninitializer
{
    /// <summary>
    /// A static field of the class's own type, through which one shared instance can be reached.
    /// </summary>
    internal static ModuleUninitializer _ModuleUninitializer;

    /// <summary>
    /// AddHandler is an instance extern, so it is called on an object such as the one
    /// _ModuleUninitializer refers to.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern void AddHandler(EventHandler handler);
}

/// <summary>
/// The one System.Runtime.CompilerServices.Unsafe member the code uses (not in net48's
/// reference assemblies): the address elementOffset elements of T past source.
/// </summary>
internal static class Unsafe
{
    /// <summary>
    /// Computes the address without reading or writing memory, and a negative elementOffset moves
    /// backwards. With T = float (4 bytes) and elementOffset 3, the result is source + 12 bytes.
    /// </summary>
    internal unsafe static void* Add<T>(void* source, int elementOffset) where T : unmanaged
    {
        // Widening elementOffset to nint before the multiplication keeps the product at native
        // width. In a 64-bit process, a large offset times sizeof(T) therefore does not wrap at 32
        // bits.
        return (byte*)source + (nint)elementOffset * sizeof(T);
    }
}
