/*
 * Wraps Win32 tree-view, GDI and window calls behind functions that take raw pointers to framework
 * objects, and reads handles and flags at fixed byte offsets inside those objects. Window helpers
 * get the window handle through HandleOf, then send a message or call the API directly. Tree
 * navigation goes through GetNextItemByCode and TVM_GETNEXTITEM. The multi-select helpers keep
 * selection in each item's TVIS_SELECTED state bit. The compartment-tree helpers walk items depth
 * first, pass each item's id to visibility toggles, and delete items whose id is not -1. The
 * memory-bitmap helpers share one layout, in which a CSimpleMemDC embeds a CMemBitmap at offset
 * 32.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	private const uint TVM_DELETEITEM = 4353u;
	private const uint TVM_EXPAND = 4354u;
	private const uint TVM_GETCOUNT = 4357u;
	private const uint TVM_GETNEXTITEM = 4362u;
	private const uint TVM_SELECTITEM = 4363u;
	private const uint TVGN_ROOT = 0u;
	private const uint TVGN_NEXT = 1u;
	private const uint TVGN_PARENT = 3u;
	private const uint TVGN_CHILD = 4u;
	private const uint TVGN_FIRSTVISIBLE = 5u;
	private const uint TVGN_NEXTVISIBLE = 6u;
	private const uint TVGN_PREVIOUSVISIBLE = 7u;
	private const uint TVGN_CARET = 9u;
	private const uint TVGN_LASTVISIBLE = 10u;
	private const uint TVE_COLLAPSE = 1u;
	private const uint TVE_EXPAND = 2u;
	private const uint TVIS_SELECTED = 2u;
	private const uint TVIF_STATE = 8u;
	private const int TVI_ROOT = -65536;
	private const uint TVS_HASLINES = 0x2u;
	private const uint TVS_NOTOOLTIPS = 0x80u;
	private const uint TVS_FULLROWSELECT = 0x1000u;
	private const uint RDW_INVALIDATE = 0x1u;
	private const uint RDW_ERASE = 0x4u;
	private const uint RDW_UPDATENOW = 0x100u;
	private const uint SRCCOPY = 0x00CC0020u;
	private const uint OBJ_FONT = 6u;
	private const int RGN_COPY = 5;
	private const int VK_CONTROL = 17;
	private const int LOGFONTW_SIZE = 92;

	/// <summary>
	/// Reads the window handle from byte offset 32 of the object. Every helper below that needs an
	/// HWND goes through here, so this offset must match the layout of every window type passed in.
	/// </summary>
	private static unsafe HWND__* HandleOf(void* window)
	{
		return *(HWND__**)((byte*)window + 32);
	}

	internal static unsafe void DrawRoundedBorder(CCustomDrawHelper* helper, CDC* pDC, CRect rect, byte byAlpha)
	{
		// CRect and tagRECT share the same four-int layout of left, top, right and bottom, so
		// reinterpreting the pointer copies the bounds.
		tagRECT border = *(tagRECT*)&rect;
		// Passes false, the same flag SimpleGradientRoundRect uses for its visible outline after
		// the fill; that method passes true only between BeginPath and EndPath.
		DrawSimpleRoundRectBorder(pDC, border, 13542013u, false);
	}

	internal static unsafe int IsEmptyRect(CRect* rect)
	{
		return IsRectEmpty((tagRECT*)rect);
	}

	internal static unsafe HDC__* GetDcHandle(CDC* dc)
	{
		// The device-context handle is read from offset 4. A null object yields a null handle
		// instead of a dereference.
		return dc == null ? null : *(HDC__**)((byte*)dc + 4);
	}

	internal static unsafe tagRECT* AsNativeRect(CRect* rect)
	{
		return (tagRECT*)rect;
	}

	internal static unsafe void InflateRectBy(CRect* rect, int x, int y)
	{
		InflateRect((tagRECT*)rect, x, y);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsColorSet(CCustomDrawHelper* helper)
	{
		// Tests the three bytes starting at offset 6 one by one. Any nonzero byte counts as a set
		// color, so the result is false only when all three are zero.
		byte* color = (byte*)helper + 6;
		return color[0] != 0 || color[1] != 0 || color[2] != 0;
	}

	internal static unsafe CRect* SetRectBounds(CRect* rect, int l, int t, int r, int b)
	{
		// Writes the values in left, top, right, bottom order and returns the same pointer so
		// calls can be chained.
		int* bounds = (int*)rect;
		bounds[0] = l;
		bounds[1] = t;
		bounds[2] = r;
		bounds[3] = b;
		return rect;
	}

	// Converts internal monitor colors to 16-bit monitor colors (red)
	internal static ushort GetR16Value(uint cc)
	{
		// Keeps only the low byte and moves it into the high byte of the 16-bit result; for
		// example, 0x00123456 gives 0x56, then 0x5600.
		return (ushort)((byte)cc << 8);
	}

	// Averages two colors and converts the result to a 16-bit value (red)
	internal static ushort GetR16Value(uint c1, uint c2)
	{
		// Both bytes are added as ints, so the sum (at most 510) cannot wrap before halving; 0x10
		// and 0x31 give 0x41 / 2 = 0x20, then 0x2000.
		return (ushort)((byte)(((byte)c1 + (byte)c2) / 2) << 8);
	}

	// Converts internal monitor colors to 16-bit monitor colors (green)
	internal static ushort GetG16Value(uint cc)
	{
		// Shifting by 8 selects the second byte; 0x00123456 gives 0x34, then 0x3400.
		return (ushort)((byte)(cc >> 8) << 8);
	}

	// Averages two colors and converts the result to a 16-bit value (green)
	internal static ushort GetG16Value(uint c1, uint c2)
	{
		return (ushort)((byte)(((byte)(c1 >> 8) + (byte)(c2 >> 8)) / 2) << 8);
	}

	// Converts internal monitor colors to 16-bit monitor colors (blue)
	internal static ushort GetB16Value(uint cc)
	{
		// Shifting by 16 selects the third byte; 0x00123456 gives 0x12, then 0x1200.
		return (ushort)((byte)(cc >> 16) << 8);
	}

	// Averages two colors and converts the result to a 16-bit value (blue)
	internal static ushort GetB16Value(uint c1, uint c2)
	{
		return (ushort)((byte)(((byte)(c1 >> 16) + (byte)(c2 >> 16)) / 2) << 8);
	}

	internal static unsafe int SimpleGradientRoundRect(HDC__* hDC, tagRECT* pRect, uint c1, uint c2, uint clrBorder, int nGradientType, byte byAlpha)
	{
		int result;
		// Casting to uint turns any negative gradient type into a large value, so only types 0
		// through 16 pass. A null rectangle or null DC also returns 0 without drawing.
		if (pRect != null && hDC != null && (uint)nGradientType <= 16U)
		{
			CDC* dc = DcFromHandle(hDC);
			// The rounded outline is recorded as a path rather than drawn, and EndPath must close
			// the path before SelectClipPath can turn it into a clip region.
			BeginPath(hDC);
			DrawSimpleRoundRectBorder(dc, *pRect, clrBorder, true);
			EndPath(hDC);
			// RGN_COPY replaces any existing clip region with the path, so the gradient fill below
			// stays inside the rounded shape.
			SelectClipPath(hDC, RGN_COPY);
			result = FillGradient(hDC, pRect, c1, c2, nGradientType, byAlpha);
			// A border color of uint.MaxValue skips the visible outline; the fill result is
			// returned either way.
			if (clrBorder != uint.MaxValue)
			{
				DrawSimpleRoundRectBorder(dc, *pRect, clrBorder, false);
			}
			// Passing null clears the clip region, so later drawing on the same DC is no longer
			// clipped to the rounded shape.
			SelectClipRgn(hDC, null);
		}
		else
		{
			result = 0;
		}
		return result;
	}

	internal static unsafe void Fill4ColorsGradient(HDC__* hDC, CRect rect, tagCOLORS4* pColors, int bHorz, int nPercentage, byte byAlpha)
	{
		// Reads the colors struct as four consecutive uints and passes them in order to the
		// overload that takes them separately.
		uint* colors = (uint*)pColors;
		Fill4ColorsGradient(hDC, rect, colors[0], colors[1], colors[2], colors[3], bHorz, nPercentage, byAlpha);
	}

	internal static unsafe HDC__* GetDcHandleOrZero(CDC* dc)
	{
		// Performs the same read as GetDcHandle. The BitBlt and CreateCompatibleDC wrappers below
		// use this version for their source DC, so a null CDC becomes a null handle.
		return dc == null ? null : *(HDC__**)((byte*)dc + 4);
	}

	internal static unsafe CPoint* GetRectCenter(CRect* rect, CPoint* b)
	{
		int* bounds = (int*)rect;
		int* center = (int*)b;
		// Integer division truncates toward zero: bounds 0,0,5,3 give the center 2,1, and left -5
		// with right 0 gives -2.
		center[0] = (bounds[2] + bounds[0]) / 2;
		center[1] = (bounds[3] + bounds[1]) / 2;
		return b;
	}

	internal static unsafe CPoint* SetPointValues(CPoint* point, int initX, int initY)
	{
		int* values = (int*)point;
		values[0] = initX;
		values[1] = initY;
		return point;
	}

	internal static unsafe CRect* CopyRectInto(CRect* rect, tagRECT* srcRect)
	{
		CopyRect((tagRECT*)rect, srcRect);
		return rect;
	}

	internal static unsafe uint SetPixelColor(CDC* dc, int x, int y, uint crColor)
	{
		return SetPixel(*(HDC__**)((byte*)dc + 4), x, y, crColor);
	}

	internal static unsafe void SerializeStub(CObject* obj, CArchive* ar)
	{
	}

	internal static unsafe void ValidateStub(CObject* obj)
	{
	}

	internal static unsafe void DumpStub(CObject* obj, CDumpContext* dc)
	{
	}

	internal static unsafe void ReleaseStub(CObject* obj)
	{
	}

	internal static unsafe void FreeMemory(void* p)
	{
		delete(p);
	}

	internal static unsafe CDC* GetMemoryDc(CMemBitmap* bitmap)
	{
		// The memory DC is embedded at offset 12 of the bitmap object. Its handle at DC offset 4
		// is therefore the slot that CopyFromMemBitmap and ReleaseBitmap read at bitmap offset 16.
		return (CDC*)((byte*)bitmap + 12);
	}

	// The rectangle height
	internal static unsafe int GetRectHeight(CRect* r)
	{
		int* bounds = (int*)r;
		// The rectangle is not normalized, so a bottom above the top gives a negative height.
		return bounds[3] - bounds[1];
	}

	// The rectangle width
	internal static unsafe int GetRectWidth(CRect* r)
	{
		int* bounds = (int*)r;
		// The rectangle is not normalized, so a right edge left of the left edge gives a negative
		// width.
		return bounds[2] - bounds[0];
	}

	// Sets the value of a CRect object by copying the specified rectangle
	internal static unsafe CRect* CopyRectFromNative(CRect* rect, tagRECT* lpSrcRect)
	{
		CopyRect((tagRECT*)rect, lpSrcRect);
		return rect;
	}

	internal static unsafe CRuntimeClass* GetRuntimeClassInfo()
	{
		return GetBaseRuntimeClass();
	}

	internal static unsafe AFX_MSGMAP* GetMessageMap(CTreeCtrlBase* tree)
	{
		return GetTreeBaseMessageMap();
	}

	/// <summary>
	/// Stores bDraw at offset 136, the field that GetRedrawState reads back.
	/// </summary>
	internal static unsafe void SetRedrawState(CTreeCtrlBase* tree, int bDraw, int bReDraw)
	{
		*(int*)((byte*)tree + 136) = bDraw;
		if (bReDraw != 0)
		{
			// Invalidate, erase and update-now together make the whole window repaint before this
			// call returns, rather than waiting for a queued paint.
			RedrawWindow(HandleOf(tree), null, null, RDW_INVALIDATE | RDW_ERASE | RDW_UPDATENOW);
		}
	}

	/// <summary>
	/// Stores bEnable at offset 128, the field that GetEnabledState reads. EnableWindow is not
	/// called, so the window's own enabled state does not change here.
	/// </summary>
	internal static unsafe void SetEnabledState(CTreeCtrlBase* tree, int bEnable, int bRedraw)
	{
		*(int*)((byte*)tree + 128) = bEnable;
		if (bRedraw != 0)
		{
			RedrawWindow(HandleOf(tree), null, null, RDW_INVALIDATE | RDW_ERASE | RDW_UPDATENOW);
		}
	}

	internal static int HasCheckBoxStyle(uint dwStyle)
	{
		// Returns 1 only when full-row select is on and lines are off: style 0x1000 gives 1,
		// 0x1002 gives 0, and 0x0002 gives 0.
		return (dwStyle & (TVS_FULLROWSELECT | TVS_HASLINES)) == TVS_FULLROWSELECT ? 1 : 0;
	}

	internal static unsafe int HasCheckBoxStyleOnWindow(CTreeCtrlBase* tree)
	{
		return HasCheckBoxStyle(GetWindowStyle((CWnd*)tree));
	}

	internal static unsafe void InitializeTreeView(CTreeCtrlBase* tree)
	{
		ModifyWindowStyle((CWnd*)tree, 0u, TVS_NOTOOLTIPS, 0u);
		InitializeTreeStyle(tree, true);
		// When the window style passes the HasCheckBoxStyle test, the field at offset 152 is set
		// to 2; otherwise it keeps its previous value.
		if (HasCheckBoxStyleOnWindow(tree) != 0)
		{
			*(int*)((byte*)tree + 152) = 2;
		}
	}

	internal static unsafe int OnEraseBackground(CTreeCtrlBase* tree, CDC* pDC)
	{
		// Returning nonzero tells Windows the background is already erased. No default erase runs,
		// so painting must cover the whole client area.
		return 1;
	}

	internal static unsafe int PreTranslateMessage(CTreeCtrlBase* tree, tagMSG* pMsg)
	{
		return BasePreTranslateMessage((CWnd*)tree, pMsg);
	}

	internal static unsafe int GetEnabledState(CTreeCtrlBase* tree)
	{
		return *(int*)((byte*)tree + 128);
	}

	internal static unsafe void OnStyleChanged(CWnd* wnd, int nStyleType, tagSTYLESTRUCT* lpStyleStruct)
	{
		CallDefaultProc(wnd);
	}

	internal static unsafe void RefreshWindow(CWnd* wnd)
	{
		UpdateWindow(HandleOf(wnd));
	}

	internal static unsafe int ContainsPoint(CRect* rect, tagPOINT point)
	{
		return PtInRect((tagRECT*)rect, point);
	}

	internal static unsafe int GetRedrawState(CTreeCtrlBase* tree)
	{
		return *(int*)((byte*)tree + 136);
	}

	internal static unsafe void OnLButtonDown(CWnd* wnd, uint nFlags, CPoint point)
	{
		CallDefaultProc(wnd);
	}

	internal static unsafe void OnLButtonUp(CWnd* wnd, uint nFlags, CPoint point)
	{
		CallDefaultProc(wnd);
	}

	internal static unsafe int SelectTreeItem(CTreeCtrl* tree, _TREEITEM* hItem, uint nCode)
	{
		// Per TVM_SELECTITEM, the selection code goes in wParam and the item handle in lParam.
		return SendMessageW(HandleOf(tree), TVM_SELECTITEM, nCode, (int)hItem);
	}

	internal static unsafe int OnCreateWindow(CWnd* wnd, tagCREATESTRUCTW* lpCreateStruct)
	{
		return CallDefaultProc(wnd);
	}

	internal static unsafe CDC* GetDcFromSimpleMem(CSimpleMemDC* memDc)
	{
		// The DC sits at offset 44: the CMemBitmap embedded at offset 32, plus that bitmap's DC at
		// offset 12, matching GetMemoryDc.
		return (CDC*)((byte*)memDc + 44);
	}

	internal static unsafe int GetUpdateRectangle(CWnd* wnd, tagRECT* lpRect, int bErase)
	{
		return GetUpdateRect(HandleOf(wnd), lpRect, bErase);
	}

	internal static unsafe void InvalidateRectangle(CWnd* wnd, tagRECT* lpRect, int bErase)
	{
		InvalidateRect(HandleOf(wnd), lpRect, bErase);
	}

	internal static unsafe int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam)
	{
		return SendMessageW(hWnd, Msg, wParam, lParam);
	}

	internal static unsafe _TREEITEM* GetCaretItem(CTreeCtrl* tree)
	{
		// TVGN_CARET with a null item returns the currently selected (caret) item, or null if
		// there is none.
		return GetNextItemByCode(tree, null, TVGN_CARET);
	}

	internal static unsafe CSize* SetSizeValues(CSize* size, int initCX, int initCY)
	{
		int* values = (int*)size;
		values[0] = initCX;
		values[1] = initCY;
		return size;
	}

	internal static unsafe int CreateFontFromLogFont(CFont* font, tagLOGFONTW* lpLogFont)
	{
		return AttachGdiHandle((CGdiObject*)font, CreateFontIndirectW(lpLogFont));
	}

	internal static unsafe int GetObject(void* h, int c, void* pv)
	{
		return GetObjectW(h, c, pv);
	}

	internal static unsafe int GetLogFont(CFont* font, tagLOGFONTW* pLogFont)
	{
		// The font handle is read from offset 4, and at most 92 bytes, the size of LOGFONTW, are
		// copied into pLogFont.
		return GetObjectW(*(void**)((byte*)font + 4), LOGFONTW_SIZE, pLogFont);
	}

	internal static unsafe CObject* AsObject(CObject* _Val)
	{
		return _Val;
	}

	internal static unsafe CFont* FontFromHandle(HFONT__* hFont)
	{
		return (CFont*)GdiObjectFromHandle(hFont);
	}

	internal static unsafe CFont* GetCurrentFont(CDC* dc)
	{
		return (CFont*)GdiObjectFromHandle(GetCurrentObject(*(HDC__**)((byte*)dc + 8), OBJ_FONT));
	}

	// Initializes a CRect object with zero values
	internal static unsafe CRect* ClearRect(CRect* rect)
	{
		int* bounds = (int*)rect;
		bounds[0] = 0;
		bounds[1] = 0;
		bounds[2] = 0;
		bounds[3] = 0;
		return rect;
	}

	internal static unsafe void* GetGdiHandle(CGdiObject* gdiObject)
	{
		return gdiObject == null ? null : *(void**)((byte*)gdiObject + 4);
	}

	internal static unsafe int RedrawWindowRegion(CWnd* wnd, tagRECT* lpRectUpdate, CRgn* prgnUpdate, uint flags)
	{
		// A null CRgn passes a null region, so RedrawWindow uses lpRectUpdate instead, or the
		// whole client area when that is null too.
		HRGN__* region = prgnUpdate == null ? null : *(HRGN__**)((byte*)prgnUpdate + 4);
		return RedrawWindow(HandleOf(wnd), lpRectUpdate, region, flags);
	}

	internal static unsafe HWND__* GetWindowHandle(CWnd* wnd)
	{
		return wnd == null ? null : HandleOf(wnd);
	}

	internal static unsafe void DoDataExchange(CWnd* wnd, CDataExchange* pDX)
	{
	}

	internal static unsafe void DisableWindow(CWnd* wnd)
	{
		EnableWindow(HandleOf(wnd), 0);
	}

	internal static unsafe void EnableWindowHandle(CWnd* wnd)
	{
		EnableWindow(HandleOf(wnd), 1);
	}

	/// <summary>
	/// Stores an external bitmap at offset 8. While that slot is non-null, GetBitmapPointer returns
	/// it instead of the embedded bitmap.
	/// </summary>
	internal static unsafe void SetBitmap(CMemBitmap* bitmap, CBitmap* pBmp)
	{
		*(CBitmap**)((byte*)bitmap + 8) = pBmp;
	}

	/// <summary>
	/// Stores pDC at offset 4, a slot separate from the embedded DC at offset 12 that GetMemoryDc
	/// returns.
	/// </summary>
	internal static unsafe void SetMemoryDc(CMemBitmap* bitmap, CDC* pDC)
	{
		*(CDC**)((byte*)bitmap + 4) = pDC;
	}

	internal static unsafe void ReleaseBitmap(CMemBitmap* bitmap)
	{
		// Offset 36 holds the bitmap to put back into the memory DC. It is selected back into the
		// DC at offset 16, then the slot is cleared to mark it restored.
		CBitmap** previous = (CBitmap**)((byte*)bitmap + 36);
		SelectGdiObject(*(HDC__**)((byte*)bitmap + 16), GetGdiHandle((CGdiObject*)*previous));
		*previous = null;
	}

	// Makes a copy of a CMemBitmap object
	internal unsafe static CMemBitmap* CopyFromMemBitmap(CMemBitmap* dst, CMemBitmap* src)
	{
		// Width and height come from the destination (offsets 40 and 44), so only that area is
		// copied from the source's origin; any larger source area is cropped.
		var biWidth = GetBitmapWidth(dst);
		var biHeight = GetBitmapHeight(dst);
		// Offset 16 of dst is the handle of its embedded memory DC (12 plus 4), the same slot read
		// from src through GetMemoryDc.
		BitBlt(*(HDC__**)((byte*)dst + 16), 0, 0, biWidth, biHeight, GetDcHandleOrZero(GetMemoryDc(src)), 0, 0, SRCCOPY);
		return dst;
	}

	internal static unsafe int GetBitmapWidth(CMemBitmap* bitmap)
	{
		return *(int*)((byte*)bitmap + 40);
	}

	internal static unsafe int GetBitmapHeight(CMemBitmap* bitmap)
	{
		return *(int*)((byte*)bitmap + 44);
	}

	internal static unsafe int CopyDcRegion(CDC* dc, int x, int y, int nWidth, int nHeight, CDC* pSrcDC, int xSrc, int ySrc, uint dwRop)
	{
		return BitBlt(*(HDC__**)((byte*)dc + 4), x, y, nWidth, nHeight, GetDcHandleOrZero(pSrcDC), xSrc, ySrc, dwRop);
	}

	internal static unsafe CBitmap* GetBitmapPointer(CMemBitmap* bitmap)
	{
		CBitmap* external = *(CBitmap**)((byte*)bitmap + 8);
		// A bitmap set through SetBitmap takes priority; otherwise the bitmap embedded at offset
		// 28 is returned, so a non-null object never yields null.
		return external != null ? external : (CBitmap*)((byte*)bitmap + 28);
	}

	internal static unsafe CBitmap* SelectBitmap(CDC* dc, CBitmap* pBitmap)
	{
		return (CBitmap*)SelectGdiObject(*(HDC__**)((byte*)dc + 4), GetGdiHandle((CGdiObject*)pBitmap));
	}

	internal static unsafe int CreateCompatibleBitmapFor(CBitmap* bitmap, CDC* pDC, int nWidth, int nHeight)
	{
		return AttachGdiHandle((CGdiObject*)bitmap, CreateCompatibleBitmap(*(HDC__**)((byte*)pDC + 4), nWidth, nHeight));
	}

	internal static unsafe int CreateCompatibleDcFor(CDC* dc, CDC* pDC)
	{
		// A null pDC becomes a null handle, and CreateCompatibleDC then creates a DC compatible
		// with the screen.
		return AttachDcHandle(dc, CreateCompatibleDC(GetDcHandleOrZero(pDC)));
	}

	internal static unsafe CRuntimeClass* GetRuntimeClassForDc()
	{
		return GetDcBaseRuntimeClass();
	}

	internal static unsafe AFX_MSGMAP* GetMultiSelectMessageMap(CMultiSelectTreeCtrl* tree)
	{
		return GetMultiSelectBaseMessageMap();
	}

	// Selects a range of continuous items
	internal static unsafe int SelectItemRange(CMultiSelectTreeCtrl* tree, _TREEITEM* hItemFrom, _TREEITEM* hItemTo)
	{
		CTreeCtrl* ctrl = (CTreeCtrl*)tree;
		// Starts at the root and moves in visible order until it meets either endpoint, clearing
		// the selection of each item it steps onto along the way.
		_TREEITEM* item = GetRootItem(ctrl);
		while (item != null && item != hItemFrom && item != hItemTo)
		{
			item = GetNextItemByCode(ctrl, item, TVGN_NEXTVISIBLE);
			SetItemState(ctrl, item, 0u, TVIS_SELECTED);
		}
		// When the walk reaches neither endpoint, nothing more changes and 0 is returned.
		if (item == null)
		{
			return 0;
		}
		// hItemTo becomes the caret item regardless of which endpoint comes first on screen.
		SelectItem(ctrl, hItemTo);
		// If the walk met hItemTo first, the endpoints swap so the loop below stops selecting at
		// hItemFrom. For visible order A B C D E with from D and to B, the walk stops at B; B, C
		// and D are selected and E is cleared.
		if (item == hItemTo)
		{
			hItemTo = hItemFrom;
		}
		bool select = true;
		while (item != null)
		{
			// Items after the closing endpoint are still visited, so every later visible item has
			// its selection cleared.
			SetItemState(ctrl, item, select ? TVIS_SELECTED : 0u, TVIS_SELECTED);
			if (item == hItemTo)
			{
				select = false;
			}
			item = GetNextItemByCode(ctrl, item, TVGN_NEXTVISIBLE);
		}
		return 1;
	}

	// Unselects the item and its following siblings, descending into the selected ones
	internal static unsafe void DeselectChildren(CMultiSelectTreeCtrl* tree, _TREEITEM* hItem)
	{
		CTreeCtrl* ctrl = (CTreeCtrl*)tree;
		while (hItem != null)
		{
			// An unselected item is skipped together with its whole subtree. Only a selected
			// item's children are examined, so the recursion goes only as deep as the chain of
			// selected items.
			if ((GetTreeItemState(ctrl, hItem, TVIS_SELECTED) & TVIS_SELECTED) != 0u)
			{
				SetItemState(ctrl, hItem, 0u, TVIS_SELECTED);
				if (ItemHasChildren(ctrl, hItem) != 0)
				{
					_TREEITEM* child = GetChildItem(ctrl, hItem);
					if (child != null)
					{
						DeselectChildren(tree, child);
					}
				}
			}
			hItem = GetNextItemByCode(ctrl, hItem, TVGN_NEXT);
		}
	}

	// Unselects all visible items and their selected child items
	internal static unsafe void DeselectAll(CMultiSelectTreeCtrl* tree)
	{
		CTreeCtrl* ctrl = (CTreeCtrl*)tree;
		// Starts at the first item visible in the control window, so this loop does not visit
		// items scrolled above it.
		_TREEITEM* item = GetNextItemByCode(ctrl, null, TVGN_FIRSTVISIBLE);
		while (item != null)
		{
			if ((GetTreeItemState(ctrl, item, TVIS_SELECTED) & TVIS_SELECTED) != 0u)
			{
				SetItemState(ctrl, item, 0u, TVIS_SELECTED);
			}
			// Children are passed to DeselectChildren whether or not the parent was selected,
			// which also reaches collapsed branches that TVGN_NEXTVISIBLE skips. There, selected
			// items are cleared and only their subtrees are searched further.
			if (ItemHasChildren(ctrl, item) != 0)
			{
				_TREEITEM* child = GetChildItem(ctrl, item);
				if (child != null)
				{
					DeselectChildren(tree, child);
				}
			}
			item = GetNextItemByCode(ctrl, item, TVGN_NEXTVISIBLE);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsMultiSelectEnabled(CMultiSelectTreeCtrl* tree)
	{
		// The multi-select flag is a single byte at offset 160, written by SetMultiSelectEnabled.
		return *((byte*)tree + 160) != 0;
	}

	internal static unsafe void SetMultiSelectEnabled(CMultiSelectTreeCtrl* tree, [MarshalAs(UnmanagedType.U1)] bool benable)
	{
		*(bool*)((byte*)tree + 160) = benable;
	}

	// Handles selection changes when an item is clicked
	internal static unsafe void HandleItemClick(CMultiSelectTreeCtrl* tree, _TREEITEM* hClickedItem)
	{
		if (hClickedItem == null)
		{
			return;
		}
		CTreeCtrl* ctrl = (CTreeCtrl*)tree;
		_TREEITEM* parent;
		// The high bit of GetKeyState is set while Control is held down, as recorded for the
		// current message.
		if ((GetKeyState(VK_CONTROL) & 0x8000) != 0)
		{
			// The caret item's selection bit is saved before the expansions, then written back
			// after the clicked item is selected, so the caret's selection ends up as it was
			// before the click.
			_TREEITEM* caret = GetCaretItem(ctrl);
			uint caretState = caret != null ? GetTreeItemState(ctrl, caret, TVIS_SELECTED) : 0u;
			parent = GetParentItem(ctrl, hClickedItem);
			// Expands each ancestor up to the top level, so the clicked item lies in the visible
			// order that SelectItemRange and DeselectAll walk.
			while (parent != null)
			{
				SendMessageW(HandleOf(ctrl), TVM_EXPAND, TVE_EXPAND, (int)parent);
				parent = GetParentItem(ctrl, parent);
			}
			// A Control-click adds the item to the selection without moving the caret or clearing
			// other items.
			SetItemState(ctrl, hClickedItem, TVIS_SELECTED, TVIS_SELECTED);
			SetItemState(ctrl, caret, caretState, TVIS_SELECTED);
		}
		else
		{
			// A plain click clears all selections first, so the clicked item ends up as the only
			// selected item and also the caret.
			DeselectAll(tree);
			parent = GetParentItem(ctrl, hClickedItem);
			while (parent != null)
			{
				SendMessageW(HandleOf(ctrl), TVM_EXPAND, TVE_EXPAND, (int)parent);
				parent = GetParentItem(ctrl, parent);
			}
			SetItemState(ctrl, hClickedItem, TVIS_SELECTED, TVIS_SELECTED);
			// Makes the clicked item the caret; the field at offset 164 is then reset to 0.
			SelectItem(ctrl, hClickedItem);
			*(int*)((byte*)tree + 164) = 0;
		}
	}

	internal static unsafe int ExpandTreeItem(CTreeCtrl* tree, _TREEITEM* hItem, uint nCode)
	{
		return SendMessageW(HandleOf(tree), TVM_EXPAND, nCode, (int)hItem);
	}

	internal static unsafe _TREEITEM* GetNextItemByCode(CTreeCtrl* tree, _TREEITEM* hItem, uint nCode)
	{
		// Every navigation helper below goes through this message. The result is the item handle,
		// or 0 when no such item exists, which becomes null.
		return (_TREEITEM*)SendMessageW(HandleOf(tree), TVM_GETNEXTITEM, nCode, (int)hItem);
	}

	internal static unsafe _TREEITEM* GetChildItem(CTreeCtrl* tree, _TREEITEM* hItem)
	{
		return GetNextItemByCode(tree, hItem, TVGN_CHILD);
	}

	internal static unsafe _TREEITEM* GetLastVisibleItem(CTreeCtrl* tree)
	{
		return GetNextItemByCode(tree, null, TVGN_LASTVISIBLE);
	}

	internal static unsafe _TREEITEM* GetParentItem(CTreeCtrl* tree, _TREEITEM* hItem)
	{
		return GetNextItemByCode(tree, hItem, TVGN_PARENT);
	}

	internal static unsafe _TREEITEM* GetPreviousItem(CTreeCtrl* tree, _TREEITEM* hItem)
	{
		return GetNextItemByCode(tree, hItem, TVGN_PREVIOUSVISIBLE);
	}

	internal static unsafe _TREEITEM* GetRootItem(CTreeCtrl* tree)
	{
		return GetNextItemByCode(tree, null, TVGN_ROOT);
	}

	internal static unsafe int SelectItem(CTreeCtrl* tree, _TREEITEM* hItem)
	{
		return SelectTreeItem(tree, hItem, TVGN_CARET);
	}

	internal static unsafe int SetItemState(CTreeCtrl* tree, _TREEITEM* hItem, uint nState, uint nStateMask)
	{
		// TVIF_STATE is the only mask flag, so only the state fields are applied. nStateMask
		// limits the change to the listed bits, so passing 0 with TVIS_SELECTED clears only the
		// selection bit.
		return SetTreeItem(tree, hItem, TVIF_STATE, 0, 0, 0, nState, nStateMask, 0);
	}

	// Makes a copy of a CSimpleMemDC object
	internal unsafe static CSimpleMemDC* CopyFromSimpleMemDc(CSimpleMemDC* dst, CSimpleMemDC* src)
	{
		// Both memory DCs embed their CMemBitmap at offset 32, so the copy is delegated to
		// CopyFromMemBitmap, which uses the destination's size.
		CopyFromMemBitmap((CMemBitmap*)((byte*)dst + 32), (CMemBitmap*)((byte*)src + 32));
		return dst;
	}

	// Makes a copy of a CMemBitmap object
	internal unsafe static CSimpleMemDC* CopyFromBitmap(CSimpleMemDC* dst, CMemBitmap* src)
	{
		CopyFromMemBitmap((CMemBitmap*)((byte*)dst + 32), src);
		return dst;
	}

	internal static unsafe int IntersectWith(CRect* rect, tagRECT* lpRect1, tagRECT* lpRect2)
	{
		return IntersectRect((tagRECT*)rect, lpRect1, lpRect2);
	}

	internal static unsafe void GetClientArea(CWnd* wnd, tagRECT* lpRect)
	{
		GetClientRect(HandleOf(wnd), lpRect);
	}

	internal static unsafe AFX_MSGMAP* GetCompartmentMessageMap(CompartmentTree* tree)
	{
		return GetCompartmentBaseMessageMap();
	}

	internal static unsafe int PreTranslateTreeMessage(CompartmentTree* tree, tagMSG* pMsg)
	{
		return BasePreTranslateMessage((CWnd*)tree, pMsg);
	}

	internal static unsafe void OnInitialUpdate(CompartmentTree* tree)
	{
		BaseInitialUpdate((CWnd*)tree);
	}

	// Removes all items from the tree control
	internal static unsafe void DeleteAllCompartmentItems(CompartmentTree* tree)
	{
		SendMessageW(HandleOf(tree), TVM_DELETEITEM, 0u, TVI_ROOT);
	}

	/// <summary>
	/// Reports 0 as the notification result on every call.
	/// </summary>
	internal static unsafe void OnNotifyResult(CompartmentTree* tree, tagNMHDR* pNMHDR, int* pResult)
	{
		*pResult = 0;
	}

	internal static unsafe void ResetSelectionBox(SOPENGL_SELECTIONBOX* _this)
	{
	}

	internal static unsafe void OnLeftButtonDownTree(CompartmentTree* tree, uint nFlags, CPoint point)
	{
		// Takes focus first, then invalidates the whole client area with erase, and only then lets
		// the default handler process the click.
		FocusWindow((CWnd*)tree);
		InvalidateRect(HandleOf(tree), null, 1);
		CallDefaultProc((CWnd*)tree);
	}

	internal static unsafe int OnEraseBkgndTree(CompartmentTree* tree, CDC* pDC)
	{
		return 1;
	}

	internal static unsafe void OnLeftButtonUpTree(CompartmentTree* tree, uint nFlags, CPoint point)
	{
		CallDefaultProc((CWnd*)tree);
	}

	internal static unsafe int CountAncestorItems(CompartmentTree* tree, _TREEITEM* hItem)
	{
		int count = 0;
		// A top-level item has no ancestors and gives 0.
		_TREEITEM* parent = GetParentItem((CTreeCtrl*)tree, hItem);
		while (parent != null)
		{
			count = count + 1;
			parent = GetParentItem((CTreeCtrl*)tree, parent);
		}
		return count;
	}

	internal static unsafe void CollapseCurrentBranch(CompartmentTree* tree, [MarshalAs(UnmanagedType.U1)] bool bChild)
	{
		CTreeCtrl* ctrl = (CTreeCtrl*)tree;
		// Offset 172 holds the tree's stored current item, which ApplyNodeVisibilityRecursive also
		// reads; when it is null, there is nothing to collapse.
		_TREEITEM* current = *(_TREEITEM**)((byte*)tree + 172);
		if (current == null)
		{
			return;
		}
		// An item that has a parent is collapsed itself.
		if (CountAncestorItems(tree, current) != 0)
		{
			SendMessageW(HandleOf(tree), TVM_EXPAND, TVE_COLLAPSE, (int)current);
			return;
		}
		// A top-level item stays expanded; each of its direct children is collapsed instead, one
		// sibling at a time.
		_TREEITEM* child = GetChildItem(ctrl, current);
		while (child != null)
		{
			SendMessageW(HandleOf(tree), TVM_EXPAND, TVE_COLLAPSE, (int)child);
			child = GetNextItemByCode(ctrl, child, TVGN_NEXT);
		}
	}

	internal static unsafe _TREEITEM* GetNextTreeItem(CompartmentTree* tree, _TREEITEM* hItem)
	{
		CTreeCtrl* ctrl = (CTreeCtrl*)tree;
		// Returns the next item in pre-order: the first child, else the next sibling, else the
		// next sibling of the nearest ancestor that has one, and null after the last item. If A
		// has child B and sibling C, B leads to C.
		if (ItemHasChildren(ctrl, hItem) != 0)
		{
			return GetChildItem(ctrl, hItem);
		}
		_TREEITEM* next = GetNextItemByCode(ctrl, hItem, TVGN_NEXT);
		if (next != null)
		{
			return next;
		}
		_TREEITEM* parent = GetParentItem(ctrl, hItem);
		while (parent != null)
		{
			next = GetNextItemByCode(ctrl, parent, TVGN_NEXT);
			if (next != null)
			{
				return next;
			}
			parent = GetParentItem(ctrl, parent);
		}
		return null;
	}

	internal static unsafe int GetItemCount(CompartmentTree* tree)
	{
		// TVM_GETCOUNT counts all items and one is subtracted, so a tree with 5 items gives 4 and
		// an empty tree gives -1.
		return SendMessageW(HandleOf(tree), TVM_GETCOUNT, 0u, 0) - 1;
	}

	internal static unsafe void ApplyNodeVisibilityRecursive(CompartmentTree* tree, _TREEITEM* selectedNode)
	{
		CTreeCtrl* ctrl = (CTreeCtrl*)tree;
		_TREEITEM* node = selectedNode;
		// A null argument makes the walk start at the stored item at offset 172.
		if (selectedNode == null)
		{
			node = *(_TREEITEM**)((byte*)tree + 172);
		}
		if (ItemHasChildren(ctrl, node) != 0)
		{
			_TREEITEM* child = GetChildItem(ctrl, node);
			while (child != null)
			{
				// The next sibling is read first, because the recursive call or ApplyNodeVisibility
				// deletes the child item and its handle.
				_TREEITEM* next = GetNextItemByCode(ctrl, child, TVGN_NEXT);
				ApplyNodeVisibilityRecursive(tree, child);
				// With no stored current item, the recursive call has already applied the child.
				if (*(_TREEITEM**)((byte*)tree + 172) != null)
				{
					ApplyNodeVisibility(tree, child);
				}
				child = next;
			}
		}
		// Each item is applied once, children before parents. With a stored item, each parent's
		// loop applies its children and the stored item is applied here; without one, each call
		// applies its own node at the end.
		_TREEITEM* current = *(_TREEITEM**)((byte*)tree + 172);
		if (selectedNode == null)
		{
			if (current != null)
			{
				ApplyNodeVisibility(tree, current);
			}
		}
		else if (current == null)
		{
			ApplyNodeVisibility(tree, selectedNode);
		}
	}

	internal static unsafe void ApplyNodeVisibility(CompartmentTree* tree, _TREEITEM* selectedNode)
	{
		// The control pointer at offset 168 leads to the engine object stored at offset 16 of that
		// control.
		JalreRexCtrl* control = *(JalreRexCtrl**)((byte*)tree + 168);
		int id = GetItemId(tree, selectedNode);
		// An id of -1 leaves the item in place and toggles nothing.
		if (id != -1)
		{
			byte* engine = *(byte**)((byte*)control + 16);
			// Ids below 10000 go to the model toggle; ids of 10000 and above go to the compartment
			// toggle on an object at a fixed offset inside the engine.
			if (id < 10000)
			{
				ToggleModelVisibility(engine, id);
			}
			else
			{
				ToggleCompartmentVisibility(engine + 1300016, id);
			}
			// The item is deleted once its visibility has been toggled, which is why the recursive
			// walk reads the next sibling before calling here.
			SendMessageW(HandleOf(tree), TVM_DELETEITEM, 0u, (int)selectedNode);
		}
	}

	internal static unsafe void SetBoxAndModelVisible(CompartmentTree* tree, _TREEITEM* selectedNode, [MarshalAs(UnmanagedType.U1)] bool showBox, [MarshalAs(UnmanagedType.U1)] bool showModel)
	{
		CTreeCtrl* ctrl = (CTreeCtrl*)tree;
		// Works only on descendants, depth first: each child's subtree is handled before the child
		// itself, and selectedNode is never passed to ApplyBoxAndModelVisibility.
		if (ItemHasChildren(ctrl, selectedNode) != 0)
		{
			_TREEITEM* child = GetChildItem(ctrl, selectedNode);
			while (child != null)
			{
				SetBoxAndModelVisible(tree, child, showBox, showModel);
				// The next sibling is fetched before ApplyBoxAndModelVisibility runs on the child,
				// so the walk continues from a handle read before that call.
				_TREEITEM* next = GetNextItemByCode(ctrl, child, TVGN_NEXT);
				ApplyBoxAndModelVisibility(tree, child, showBox, showModel);
				child = next;
			}
		}
	}

	internal static unsafe int CountLeafItems(CompartmentTree* tree, int nCount, _TREEITEM* selectedNode)
	{
		CTreeCtrl* ctrl = (CTreeCtrl*)tree;
		// The running total is threaded through the recursion. A leaf adds 1 only when its id is
		// below 10000, so a node whose leaves have ids 5 and 12000 adds 1; items with children
		// never count themselves.
		if (ItemHasChildren(ctrl, selectedNode) != 0)
		{
			_TREEITEM* child = GetChildItem(ctrl, selectedNode);
			while (child != null)
			{
				nCount = CountLeafItems(tree, nCount, child);
				child = GetNextItemByCode(ctrl, child, TVGN_NEXT);
			}
		}
		else if (GetItemId(tree, selectedNode) < 10000)
		{
			nCount = nCount + 1;
		}
		return nCount;
	}

	internal static unsafe _TREEITEM* FindItemById(CompartmentTree* tree, int id)
	{
		// Searches the whole tree in pre-order through GetNextTreeItem, including collapsed
		// branches, and returns the first item with a matching id, or null if none matches.
		_TREEITEM* item = GetRootItem((CTreeCtrl*)tree);
		while (item != null)
		{
			if (GetItemId(tree, item) == id)
			{
				return item;
			}
			item = GetNextTreeItem(tree, item);
		}
		return null;
	}

	internal static unsafe void OnFocusChanged(CompartmentTree* tree, CWnd* pOldWnd)
	{
		BaseFocusChanged((CWnd*)tree, pOldWnd);
	}

	/// <summary>
	/// Treats the block as three consecutive floats: X at offset 0, Y at offset 4, and Z at offset
	/// 8.
	/// </summary>
	internal static unsafe float GetZComponent(PaddingBlock12* a)
	{
		return *(float*)((byte*)a + 8);
	}

	internal static unsafe float GetYComponent(PaddingBlock12* a)
	{
		return *(float*)((byte*)a + 4);
	}

	internal static unsafe float GetXComponent(PaddingBlock12* a)
	{
		return *(float*)a;
	}

	internal static unsafe void ClearRangeStub(std.IntVector* range, int* first, int* last)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsInRange(std.IntVector* range, int* _Ptr)
	{
		// Offset 0 points at the first element and offset 4 one past the last, so the range is
		// half-open and a pointer equal to the end is outside it.
		return *(int**)range <= _Ptr && _Ptr < *(int**)((byte*)range + 4);
	}

	internal static unsafe uint CalculateNewCapacity(std.IntVector* range, uint _Count)
	{
		// The old capacity in elements is the byte distance from offset 0 to offset 8, divided by
		// 4 bytes per int.
		var nOldSize = (uint)((*(int*)((byte*)range + 8) - *(int*)range) >> 2);
		var half = nOldSize >> 1;
		var grown = 0U;
		// Grows by half the old capacity unless that would pass 1073741823, in which case grown
		// stays 0 and the requested count wins. With capacity 10, grown is 15, so a request of 12
		// gives 15 and a request of 20 gives 20.
		if (1073741823 - half >= nOldSize)
		{
			grown = nOldSize + half;
		}
		var result = grown;
		if (grown < _Count)
		{
			result = _Count;
		}
		return result;
	}

	internal static unsafe uint GetIntVectorUnusedCapacity(std.IntVector* range)
	{
		// Unused slots are the ints between offset 4 and offset 8; a 40-byte gap gives 10.
		return (uint)((*(int*)((byte*)range + 8) - *(int*)((byte*)range + 4)) >> 2);
	}

	internal static unsafe int* PassThroughPointer(int* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe int CopyWideString(CppImplementationDetails.WideNameBuffer* _Destination, char* _Source)
	{
		// wcscpy_s is bounded to 256 wide characters including the terminator, and returns 0 on
		// success or a nonzero error code otherwise.
		return wcscpy_s((char*)_Destination, 256u, _Source);
	}

	internal static unsafe int* PassThroughValue(int* _Val)
	{
		return _Val;
	}

	internal static unsafe void AssignIfNotNull(std.Allocator2* allocator, int* _Ptr, int* value)
	{
		// The value is written only when the target pointer is non-null; a null target leaves
		// everything unchanged.
		if (_Ptr != null)
		{
			*_Ptr = *value;
		}
	}
}
