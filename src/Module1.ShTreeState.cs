/*
 * Provides low-level helpers that reach fields by word offset through Unsafe.Add, where
 * Unsafe.Add<int>(p, n) steps n four-byte words and pointers are held as 32-bit ints. The GDI+
 * wrappers treat each Path, Graphics and Pen as a native handle in word 0 followed by a status
 * word, and copy any nonzero status there before returning it. The SHTree functions build and tear
 * down a tree object whose sub-objects sit at fixed word offsets and each receive the window
 * handle and the tree pointer. The SHTree_Data accessors index a flat array of 32-byte items split
 * into three consecutive runs. The remaining helpers read and write the raw words of property-tree
 * windows, pointer vectors, string lists, maps, bit vectors and entity flag words.
 */
using System.Runtime.CompilerServices;

partial class Module1 {
  /// <summary>
  /// Writes x into the first word and y into the second, and returns the same pointer so a point
  /// can be built and passed in one expression.
  /// </summary>
  internal static unsafe Gdiplus.Point* FillPointCoords(Gdiplus.Point* point, int x, int y) {
    *(int*)Unsafe.Add<int>((void*)point, 0) = x;
    *(int*)Unsafe.Add<int>((void*)point, 1) = y;
    return point;
  }

  /// <summary>
  /// Adds one integer line segment to the native path held in word 0. A nonzero status is also
  /// stored in the path's status word (word 1), and the value of that assignment is what gets
  /// returned; on success the status word keeps its old value and 0 is returned.
  /// </summary>
  internal static unsafe Gdiplus.Status AddPathLine(Gdiplus.GraphicsPath* path,
      int x1, int y1, int x2, int y2) {
    Gdiplus.Status status =
        GdipAddPathLineI(*(int*)Unsafe.Add<int>((void*)path, 0), x1, y1,
        x2, y2);
    if (status != 0)
      return (Gdiplus.Status)(*(int*)Unsafe.Add<int>((void*)path, 1) = (int)status);
    return 0;
  }

  /// <summary>
  /// Same as AddPathLine, but the endpoints come from two points laid out as FillPointCoords writes
  /// them: x in word 0, y in word 1.
  /// </summary>
  internal static unsafe Gdiplus.Status AddPathLineFromPoints(Gdiplus.GraphicsPath* path,
      Gdiplus.Point* pt1, Gdiplus.Point* pt2) {
    Gdiplus.Status status =
        GdipAddPathLineI(*(int*)Unsafe.Add<int>((void*)path, 0),
        *(int*)Unsafe.Add<int>((void*)pt1, 0),
        *(int*)Unsafe.Add<int>((void*)pt1, 1),
        *(int*)Unsafe.Add<int>((void*)pt2, 0),
        *(int*)Unsafe.Add<int>((void*)pt2, 1));
    if (status != 0)
      return (Gdiplus.Status)(*(int*)Unsafe.Add<int>((void*)path, 1) = (int)status);
    return 0;
  }

  /// <summary>
  /// Records a status obtained elsewhere: a nonzero value lands in the path's status word, while Ok
  /// (0) passes through without clearing an earlier error.
  /// </summary>
  internal static unsafe Gdiplus.Status RecordPathStatus(Gdiplus.GraphicsPath* path,
      Gdiplus.Status status) {
    if (status != 0)
      return (Gdiplus.Status)(*(int*)Unsafe.Add<int>((void*)path, 1) = (int)status);
    return status;
  }

  /// <summary>
  /// Starts a new figure in the native path, so the next added segment is not joined to the
  /// previous one; a failure is recorded as in AddPathLine.
  /// </summary>
  internal static unsafe Gdiplus.Status StartPathFigure(Gdiplus.GraphicsPath* path) {
    Gdiplus.Status status =
        GdipStartPathFigure(*(int*)Unsafe.Add<int>((void*)path, 0));
    if (status != 0)
      return (Gdiplus.Status)(*(int*)Unsafe.Add<int>((void*)path, 1) = (int)status);
    return 0;
  }

  /// <summary>
  /// Frees the native path but leaves the handle word holding its old value, so the struct must not
  /// be used for drawing afterwards.
  /// </summary>
  internal static unsafe void DeletePath(Gdiplus.GraphicsPath* path) {
    GdipDeletePath(*(int*)Unsafe.Add<int>((void*)path, 0));
  }

  /// <summary>
  /// The handle word is zeroed first, so if GdipCreatePath fails the struct holds a null handle
  /// rather than leftover memory. GdipCreatePath writes the new handle through the struct's own
  /// address, which works because the handle is its first word, and the creation status, Ok or not,
  /// always overwrites the status word.
  /// </summary>
  internal static unsafe Gdiplus.GraphicsPath* CreatePath(Gdiplus.GraphicsPath* path,
      Gdiplus.FillMode fillMode) {
    *(int*)Unsafe.Add<int>((void*)path, 0) = 0;
    *(int*)Unsafe.Add<int>((void*)path, 1) =
        (int)GdipCreatePath(fillMode, (Gdiplus.GpPath**)path);
    return path;
  }

  /// <summary>
  /// Draws using the handles in word 0 of the Graphics and Pen structs; an error is recorded only
  /// in the Graphics status word, never in the pen's.
  /// </summary>
  internal static unsafe Gdiplus.Status DrawLineWithPen(Gdiplus.Graphics* graphics,
      Gdiplus.Pen* pen, int x1, int y1, int x2, int y2) {
    Gdiplus.Status status =
        GdipDrawLineI(*(int*)Unsafe.Add<int>((void*)graphics, 0),
        *(int*)Unsafe.Add<int>((void*)pen, 0),
        x1, y1, x2, y2);
    if (status != 0)
      return (Gdiplus.Status)(*(int*)Unsafe.Add<int>((void*)graphics, 1) = (int)status);
    return 0;
  }

  /// <summary>
  /// Same pattern as RecordPathStatus, aimed at the Graphics status word.
  /// </summary>
  internal static unsafe Gdiplus.Status RecordGraphicsStatus(Gdiplus.Graphics* graphics,
      Gdiplus.Status status) {
    if (status != 0)
      return (Gdiplus.Status)(*(int*)Unsafe.Add<int>((void*)graphics, 1) = (int)status);
    return status;
  }

  /// <summary>
  /// Sets the smoothing mode of the native graphics object; a failure is recorded in the Graphics
  /// status word.
  /// </summary>
  internal static unsafe Gdiplus.Status SetSmoothingMode(Gdiplus.Graphics* graphics,
      Gdiplus.SmoothingMode smoothingMode) {
    Gdiplus.Status status =
        GdipSetSmoothingMode(*(int*)Unsafe.Add<int>((void*)graphics, 0),
        smoothingMode);
    if (status != 0)
      return (Gdiplus.Status)(*(int*)Unsafe.Add<int>((void*)graphics, 1) = (int)status);
    return 0;
  }

  /// <summary>
  /// Frees the native pen; the handle word keeps its old value.
  /// </summary>
  internal static unsafe void DeletePen(Gdiplus.Pen* pen) {
    GdipDeletePen(*(int*)Unsafe.Add<int>((void*)pen, 0));
  }

  /// <summary>
  /// Packs the channels as alpha in bits 24-31, red in 16-23, green in 8-15 and blue in 0-7.
  /// Example: (255, 0x10, 0x20, 0x30) gives 0xFF102030.
  /// </summary>
  internal static uint MakeArgbValue(byte alpha, byte red, byte green, byte blue) {
    return (((uint)alpha << 8 | red) << 8 | green) << 8 | blue;
  }

  /// <summary>
  /// Produces the same value as MakeArgbValue: after shifting, the channels occupy separate bytes,
  /// so XOR yields the same bits as OR. The result is stored as the color's single word.
  /// </summary>
  internal static unsafe Gdiplus.Color* SetColorArgb(Gdiplus.Color* color, byte alpha,
      byte red, byte green, byte blue) {
    *(int*)color = (int)(((uint)alpha << 8 ^ (uint)red) << 8 ^ (uint)green) << 8 ^ (int)blue;
    return color;
  }

  /// <summary>
  /// Reads back the packed ARGB word written by SetColorArgb.
  /// </summary>
  internal static unsafe uint GetColorArgb(Gdiplus.Color* color) {
    return (uint)*(int*)color;
  }

  /// <summary>
  /// Zeroes the handle word before creating, as CreatePath does, so a failed create leaves a null
  /// handle. The width is in world units, and the creation status always overwrites the status
  /// word.
  /// </summary>
  internal static unsafe Gdiplus.Pen* CreatePenWithColor(Gdiplus.Pen* pen, Gdiplus.Color* color,
      float width) {
    *(int*)Unsafe.Add<int>((void*)pen, 0) = 0;
    uint argb = (uint)*(int*)color;
    *(int*)Unsafe.Add<int>((void*)pen, 1) =
        (int)GdipCreatePen1(argb, width, Gdiplus.Unit.UnitWorld,
        (Gdiplus.GpPen**)pen);
    return pen;
  }

  /// <summary>
  /// Frees the native graphics object; the handle word is not cleared.
  /// </summary>
  internal static unsafe void DeleteGraphics(Gdiplus.Graphics* graphics) {
    GdipDeleteGraphics(*(int*)Unsafe.Add<int>((void*)graphics, 0));
  }

  /// <summary>
  /// Stores an existing native graphics handle in word 0 without touching the status word.
  /// </summary>
  internal static unsafe void AttachGraphicsHandle(Gdiplus.Graphics* target,
      Gdiplus.GpGraphics* graphics) {
    *(int*)Unsafe.Add<int>((void*)target, 0) = (int)graphics;
  }

  internal static unsafe CRuntimeClass* GetRuntimeClass() {
    return GetPropertyTreeBaseRuntimeClass();
  }

  internal static unsafe AFX_MSGMAP* GetMessageMap(CPropertyTree* propertyTree) {
    return GetPropertyTreeBaseMessageMap();
  }

  internal static unsafe int PreTranslatePropertyTreeMessage(CPropertyTree* propertyTree, tagMSG* pMsg) {
    return PropertyTreeBasePreTranslateMessage((CWnd*)propertyTree, pMsg);
  }

  internal static unsafe void OnPreSubclassWindow(CPropertyTree* propertyTree) {
    BasePreSubclassWindow((CWnd*)propertyTree);
  }

  /// <summary>
  /// The tree window handle is kept in word 8 of the property tree (byte offset 32), which the
  /// other handlers here read as well.
  /// </summary>
  internal static unsafe void DeleteAllPropertyTreeItems(CPropertyTree* propertyTree) {
    // Passing TVI_ROOT asks the control to delete every item.
    SendMessageW(*(int*)Unsafe.Add<int>((void*)propertyTree, 8), TVM_DELETEITEM, 0U, TVI_ROOT);
  }

  /// <summary>
  /// Writes 0 to the result for every notification, without inspecting pNMHDR.
  /// </summary>
  internal static unsafe void OnNotifyResult(CPropertyTree* propertyTree, tagNMHDR* pNMHDR,
      int* pResult) {
    *pResult = 0;
  }

  /// <summary>
  /// Takes focus, then invalidates the whole client area (null rectangle) with erase requested so
  /// the tree is repainted, and only after that lets the default window procedure handle the
  /// release.
  /// </summary>
  internal static unsafe void OnLeftButtonUp(CPropertyTree* propertyTree, uint nFlags, CPoint point) {
    SetWindowFocus((CWnd*)propertyTree);
    InvalidateRect(*(int*)Unsafe.Add<int>((void*)propertyTree, 8), 0, 1);
    CallDefaultWindowProc((CWnd*)propertyTree);
  }

  /// <summary>
  /// Returns nonzero so Windows treats the background as already erased and does no default fill.
  /// </summary>
  internal static unsafe int OnEraseBackground(CPropertyTree* propertyTree, CDC* pDC) {
    return 1;
  }

  /// <summary>
  /// Passes the mouse message straight to the default window procedure with no extra handling.
  /// </summary>
  internal static unsafe void ForwardMouseEvent(CPropertyTree* propertyTree, uint nFlags, CPoint point) {
    CallDefaultWindowProc((CWnd*)propertyTree);
  }

  /// <summary>
  /// Takes hItem's first child, then walks the sibling links from it, so hItem itself is not
  /// counted. An item with no children gives 0.
  /// </summary>
  internal static unsafe int CountChildItems(CPropertyTree* propertyTree, _TREEITEM* hItem) {
    _TREEITEM* nextItem;
    HWND__* treeWindow;
    int count = 0;
    treeWindow = (HWND__*)*(int*)Unsafe.Add<int>((void*)propertyTree, 8);
    // TVM_GETNEXTITEM asks the tree control for an item relative to the given one: TVGN_CHILD
    // for its first child, TVGN_NEXT for its next sibling.
    nextItem = (_TREEITEM*)SendMessageW(treeWindow, TVM_GETNEXTITEM, TVGN_CHILD, hItem);
    // An item with no children skips the loop and returns 0. Example: three children give three
    // passes, and the third TVGN_NEXT returns null to end the loop.
    if (nextItem != null)
      do {
        ++count;
        treeWindow = (HWND__*)*(int*)Unsafe.Add<int>((void*)propertyTree, 8);
        nextItem = (_TREEITEM*)SendMessageW(treeWindow, TVM_GETNEXTITEM, TVGN_NEXT, nextItem);
      }
      while (nextItem != null);
    return count;
  }

  internal static unsafe void OnKillFocus(CPropertyTree* propertyTree, CWnd* pOldWnd) {
    BaseKillFocus((CWnd*)propertyTree, pOldWnd);
  }

  /// <summary>
  /// Compares the raw element addresses held by the two iterators.
  /// </summary>
  internal static unsafe bool IsVectorIteratorNotEqual(std.VectorIterator* iterator, std.VectorIterator* _Right) {
    return *(int*)iterator != *(int*)_Right;
  }

  /// <summary>
  /// Returns the element address held in the iterator's single word.
  /// </summary>
  internal static unsafe BstNode** GetIteratorNode(std.IteratorProxy* iterator) {
    return (BstNode**)*(int*)iterator;
  }

  /// <summary>
  /// The storage holds three words in the usual vector order: first element, end of used elements,
  /// end of capacity. The end iterator copies word 1.
  /// </summary>
  internal static unsafe std.IteratorProxy* CopyEndIterator(std.MovableValue12* storage, std.IteratorProxy* result) {
    *(int*)result = *(int*)Unsafe.Add<int>((void*)storage, 1);
    return result;
  }

  /// <summary>
  /// The begin iterator copies word 0, the first element's address.
  /// </summary>
  internal static unsafe std.IteratorProxy* CopyBeginIterator(std.MovableValue12* storage, std.IteratorProxy* result) {
    *(int*)result = *(int*)storage;
    return result;
  }

  /// <summary>
  /// Zeroing all three words gives an empty container with no allocation, the same state
  /// FreeStorage leaves behind.
  /// </summary>
  internal static unsafe std.MovableValue12* InitContainerProxy(std.MovableValue12* storage) {
    *(int*)Unsafe.Add<int>((void*)storage, 0) = 0;
    *(int*)Unsafe.Add<int>((void*)storage, 1) = 0;
    *(int*)Unsafe.Add<int>((void*)storage, 2) = 0;
    return storage;
  }

  internal static unsafe bool IsVectorIteratorEqual(std.VectorIterator* iterator, std.VectorIterator* _Right) {
    return *(int*)iterator == *(int*)_Right;
  }

  internal static unsafe BstNode** GetVectorIteratorNode(std.VectorIterator* iterator) {
    return (BstNode**)*(int*)iterator;
  }

  /// <summary>
  /// Steps one element forward: 4 bytes, the size of one BstNode pointer in this 32-bit layout.
  /// </summary>
  internal static unsafe std.IteratorProxy* AdvanceIterator(std.IteratorProxy* iterator) {
    *(int*)iterator = *(int*)iterator + 4;
    return iterator;
  }

  /// <summary>
  /// Stores only the element address; the iterator is a single word.
  /// </summary>
  internal static unsafe std.IteratorProxy* InitIterator(std.IteratorProxy* iterator, BstNode** _Parg,
      std._Container_base0* _Pvector) {
    *(int*)iterator = (int)_Parg;
    return iterator;
  }

  internal static unsafe std.BstNodePointerVectorStorage* InitVectorStorage(std.BstNodePointerVectorStorage* holder) {
    *(int*)Unsafe.Add<int>((void*)holder, 0) = 0;
    *(int*)Unsafe.Add<int>((void*)holder, 1) = 0;
    *(int*)Unsafe.Add<int>((void*)holder, 2) = 0;
    return holder;
  }

  /// <summary>
  /// Iterators here are a single address word with no container link, so there is nothing extra to
  /// copy.
  /// </summary>
  internal static unsafe void IteratorNoOpCopy(std.VectorIterator* iterator, std.VectorIterator* other) {
  }

  /// <summary>
  /// Same step as AdvanceIterator: one 4-byte pointer per increment.
  /// </summary>
  internal static unsafe std.VectorIterator* IncrementVectorIterator(std.VectorIterator* iterator) {
    *(int*)iterator = *(int*)iterator + 4;
    return iterator;
  }

  internal static unsafe std.VectorIterator* InitVectorIteratorAt(std.VectorIterator* iterator, BstNode** _Parg,
      std._Container_base0* _Pvector) {
    *(int*)iterator = (int)_Parg;
    return iterator;
  }

  /// <summary>
  /// All three words start at zero regardless of the tag.
  /// </summary>
  internal static unsafe std.BstNodePointerVectorCompressedPair* InitEmptyPair(std.BstNodePointerVectorCompressedPair* holder, std._Zero_then_variadic_args_t tag) {
    *(int*)Unsafe.Add<int>((void*)holder, 0) = 0;
    *(int*)Unsafe.Add<int>((void*)holder, 1) = 0;
    *(int*)Unsafe.Add<int>((void*)holder, 2) = 0;
    return holder;
  }

  internal static unsafe std.MapStorage* InitEmptyContainer(std.MapStorage* storage) {
    *(int*)Unsafe.Add<int>((void*)storage, 0) = 0;
    *(int*)Unsafe.Add<int>((void*)storage, 1) = 0;
    *(int*)Unsafe.Add<int>((void*)storage, 2) = 0;
    return storage;
  }

  internal static unsafe std.Allocator3* GetAllocatorSelf(std.Allocator3* allocator) {
    return allocator;
  }

  internal static unsafe std.BlockAllocator* GetAllocatorRef(std.BlockAllocator* allocator) {
    return allocator;
  }

  internal static unsafe void IteratorNoOpDebug(std._Iterator_base0* iterator, void* container) {
  }

  /// <summary>
  /// Node flags are the word at index 72 (byte offset 288).
  /// </summary>
  internal static unsafe uint GetNodeFlags(CRMCad3DNode* node) {
    return (uint)*(int*)Unsafe.Add<int>((void*)node, 72);
  }

  /// <summary>
  /// Tests bit 1 (value 2) of that flags word. Example: flags 6 give true, flags 5 give false.
  /// </summary>
  internal static unsafe bool IsNodeFlagBit1Set(CRMCad3DNode* node) {
    return (*(int*)Unsafe.Add<int>((void*)node, 72) >> 1 & 1) != 0;
  }

  /// <summary>
  /// Elements are raw pointers, so these helpers have no per-element destruction or copy work to
  /// do.
  /// </summary>
  internal static unsafe void VectorNoOpCleanup(std.BstNodePointerVectorStorage* holder) {
  }

  internal static unsafe void NoOpUninitCopy(BstNode** first, BstNode** last,
      std.Allocator3* allocator, std.AllocatorTag tag) {
  }

  internal static unsafe void NoOpDestroyRange(BstNode** _First, BstNode** _Last,
      std.Allocator3* _Al) {
  }

  internal static unsafe void NoOpDestroyPointers(std.MovableValue12* storage, BstNode** _First,
      BstNode** _Last) {
  }

  /// <summary>
  /// Frees _Count elements of 4 bytes each through FreeArray.
  /// </summary>
  internal static unsafe void DeallocateNodes(std.BlockAllocator* allocator, BstNode** _Ptr, uint _Count) {
    FreeArray(_Ptr, _Count, 4U);
  }

  internal static unsafe void DeallocateBlock(std.Allocator3* allocator, BstNode** _Ptr, uint _Count) {
    FreeArray(_Ptr, _Count, 4U);
  }

  internal static unsafe std.Allocator3* AsAllocatorRef(std.BstNodePointerVectorCompressedPair* holder) {
    return (std.Allocator3*)holder;
  }

  internal static unsafe std.Allocator3* AsAllocatorFromVector(std.BstNodePointerVectorStorage* holder) {
    return (std.Allocator3*)holder;
  }

  /// <summary>
  /// These return the addresses of words 0, 1 and 2 so callers can update the vector's pointers in
  /// place.
  /// </summary>
  internal static unsafe BstNode*** GetFirstSlot(std.BstNodePointerVectorStorage* holder) {
    return (BstNode***)holder;
  }

  internal static unsafe BstNode*** GetSecondSlot(std.BstNodePointerVectorStorage* holder) {
    return (BstNode***)Unsafe.Add<int>((void*)holder, 1);
  }

  internal static unsafe std.MapStorage* AsNodeRef(std.BstNodePointerVectorCompressedPair* holder) {
    return (std.MapStorage*)holder;
  }

  internal static unsafe std.MapStorage* AsNodeRefFromVector(std.BstNodePointerVectorStorage* holder) {
    return (std.MapStorage*)holder;
  }

  internal static unsafe BstNode*** GetThirdSlot(std.BstNodePointerVectorStorage* holder) {
    return (BstNode***)Unsafe.Add<int>((void*)holder, 2);
  }

  /// <summary>
  /// Frees the whole allocation, taking the count from the capacity end (word 2) rather than the
  /// used end: (end - begin) &gt;&gt; 2 pointers of 4 bytes each. Example: begin 0x1000 and
  /// capacity end 0x1010 give 4. All three words are then zeroed, so a second call finds begin 0
  /// and does nothing.
  /// </summary>
  internal static unsafe void FreeStorage(std.MovableValue12* storage) {
    uint begin = (uint)*(int*)storage;
    if (begin != 0)
    {
    FreeArray((void*)begin,
    (uint)(((uint)*(int*)Unsafe.Add<int>((void*)storage, 2) - begin) >> 2),
    4U);
      *(int*)Unsafe.Add<int>((void*)storage, 0) = 0;
      *(int*)Unsafe.Add<int>((void*)storage, 1) = 0;
      *(int*)Unsafe.Add<int>((void*)storage, 2) = 0;
    }
  }

  /// <summary>
  /// Only forwards to FreeStorage, so a second release does nothing.
  /// </summary>
  internal static unsafe void ReleaseStorage(std.MovableValue12* storage) {
    FreeStorage(storage);
  }

  /// <summary>
  /// A position is a node pointer: the node's first word links to the next node, and the string
  /// sits at word 2 (byte 8). A null position throws before any read; otherwise the position moves
  /// on to the next node before the string's address is returned.
  /// </summary>
  internal static unsafe ATL.CopyableValue4* GetNextStringElement(CStringList* list, __POSITION** rPosition) {
    CStringList.CNode* node = (CStringList.CNode*)*(int*)rPosition;
    if (node == null)
      AfxThrowInvalidArgException();
    *(int*)rPosition = *(int*)node;
    return (ATL.CopyableValue4*)Unsafe.Add<int>((void*)node, 2);
  }

  /// <summary>
  /// Reads the list's head node pointer from word 1; it serves as the first position passed to
  /// GetNextStringElement.
  /// </summary>
  internal static unsafe __POSITION* GetHeadPosition(CStringList* list) {
    return (__POSITION*)*(int*)Unsafe.Add<int>((void*)list, 1);
  }

  /// <summary>
  /// Copies dwCount bytes from lpBits into the bitmap whose handle is in word 1, returning the byte
  /// count reported by SetBitmapBits.
  /// </summary>
  internal static unsafe uint SetBitmapPixels(CBitmap* bitmap, uint dwCount,
      void* lpBits) {
    return (uint)SetBitmapBits(*(int*)Unsafe.Add<int>((void*)bitmap, 1), dwCount, lpBits);
  }

  /// <summary>
  /// Runs only when the initialized byte (byte 0) is clear, so a repeated call does nothing. Word 1
  /// holds the window, word 3 pThis and word 2 pRoot, which RefreshTreeItems, GetEntityForItem and
  /// SetNodeNameById later read as the CAD interface. Words 1681 to 1684 are cleared at the end, so
  /// ShutdownTree finds no child windows to destroy until they are set.
  /// </summary>
  internal static unsafe void InitializeTree(SHTree* tree, HWND__* hWnd,
      void* pThis, void* pRoot) {
    if (*(byte*)tree == 0) {
      *(int*)Unsafe.Add<int>((void*)tree, 1) = (int)hWnd;
      *(int*)Unsafe.Add<int>((void*)tree, 3) = (int)pThis;
      *(int*)Unsafe.Add<int>((void*)tree, 2) = (int)pRoot;
      // Reads the window style (index -16, GWL_STYLE) and writes it back with one extra bit set.
      uint style =
          (uint)(GetWindowLongW(hWnd, -16) | 33554432);
      SetWindowLongW(hWnd, -16, (int)style);
      // Each sub-object receives the window and the tree itself. The data sub-object's copy of the
      // tree pointer is how the item accessors reach the CAD interface. These word offsets must
      // match the ones used in ShutdownTree.
      SetTreeDataOwner((SHTree_Data*)Unsafe.Add<int>((void*)tree, 5), hWnd, (void*)tree);
      InitTreeRenderState((SHTree_Render*)Unsafe.Add<int>((void*)tree, 14), hWnd, (void*)tree);
      ApplyTreeDefaults((SHTree_Setup*)Unsafe.Add<int>((void*)tree, 1619), hWnd, (void*)tree);
      InitializeCamera((SHTree_Camera*)Unsafe.Add<int>((void*)tree, 1640), hWnd, (void*)tree);
      InitTreeColumns((SHTree_Column*)Unsafe.Add<int>((void*)tree, 1648), hWnd, (void*)tree);
      InitTreeItemViewInfo((SHTree_ItemViewInfo*)Unsafe.Add<int>((void*)tree, 1655), hWnd, (void*)tree);
      InitTreeEvents((SHTree_Events*)Unsafe.Add<int>((void*)tree, 1668), hWnd, (void*)tree);
      AttachScrollbar((SHTree_Scrollbar*)Unsafe.Add<int>((void*)tree, 1666), hWnd, (void*)tree);
      SetTreePickWindow((SHTree_PickInfo*)Unsafe.Add<int>((void*)tree, 1674), hWnd, (void*)tree);
      *(int*)Unsafe.Add<int>((void*)tree, 1683) = 0;
      *(int*)Unsafe.Add<int>((void*)tree, 1684) = 0;
      *(int*)Unsafe.Add<int>((void*)tree, 1681) = 0;
      *(int*)Unsafe.Add<int>((void*)tree, 1682) = 0;
      *(byte*)tree = 1;
      *(byte*)Unsafe.Add<byte>((void*)tree, 1) = 1;
    }
  }

  /// <summary>
  /// Undoes InitializeTree only when the initialized byte is set. It releases the sub-objects,
  /// destroys the child windows in words 1681 and 1682, and clears the window word and the
  /// initialized byte last, so InitializeTree can run again on the same object.
  /// </summary>
  internal static unsafe void ShutdownTree(SHTree* tree) {
    if (*(byte*)tree != 0) {
      FreeTreeItems((SHTree_Data*)Unsafe.Add<int>((void*)tree, 5));
      ReleaseTreeRenderGdi((SHTree_Render*)Unsafe.Add<int>((void*)tree, 14));
      DisposeSetupNoop((SHTree_Setup*)Unsafe.Add<int>((void*)tree, 1619));
      ResetCamera((SHTree_Camera*)Unsafe.Add<int>((void*)tree, 1640));
      ReleaseColumns((SHTree_Column*)Unsafe.Add<int>((void*)tree, 1648));
      ResetTreeItemViewInfo((SHTree_ItemViewInfo*)Unsafe.Add<int>((void*)tree, 1655));
      ReleaseScrollbarNoop((SHTree_Scrollbar*)Unsafe.Add<int>((void*)tree, 1666));
      NoOpTreeEvents((SHTree_Events*)Unsafe.Add<int>((void*)tree, 1668));
      GetWindowLongW(*(int*)Unsafe.Add<int>((void*)tree, 1), -6);
      uint childWindow =
          (uint)(*(int*)Unsafe.Add<int>((void*)tree, 1681));
      // A nonzero byte at word 1685 keeps both windows alive, yet their slots are still zeroed, so
      // the tree stops tracking them either way.
      if (childWindow != 0 &&
      *(byte*)Unsafe.Add<int>((void*)tree, 1685) == 0)
        DestroyWindow(childWindow);
      *(int*)Unsafe.Add<int>((void*)tree, 1681) = 0;
      childWindow = (uint)(*(int*)Unsafe.Add<int>((void*)tree, 1682));
      if (childWindow != 0 &&
    *(byte*)Unsafe.Add<int>((void*)tree, 1685) == 0)
        DestroyWindow(childWindow);
      *(int*)Unsafe.Add<int>((void*)tree, 1682) = 0;
      *(int*)Unsafe.Add<int>((void*)tree, 1) = 0;
      *(byte*)tree = 0;
    }
  }

  /// <summary>
  /// Frees the item array without checking the initialized byte.
  /// </summary>
  internal static unsafe void ClearTreeData(SHTree* tree) {
    FreeTreeItems((SHTree_Data*)Unsafe.Add<int>((void*)tree, 5));
  }

  /// <summary>
  /// Rebuilds the items and then redraws, only on an initialized tree. RefreshTreeItems may itself
  /// skip the rebuild, and the redraw still happens.
  /// </summary>
  internal static unsafe void UpdateTreeLayout(SHTree* tree, bool bUpdate) {
    if (*(byte*)tree != 0) {
      RefreshTreeItems((SHTree_Data*)Unsafe.Add<int>((void*)tree, 5), bUpdate);
      DrawTree((SHTree_Render*)Unsafe.Add<int>((void*)tree, 14));
    }
  }

  /// <summary>
  /// Redraws without rebuilding the items.
  /// </summary>
  internal static unsafe void RenderTree(SHTree* tree) {
    if (*(byte*)tree != 0)
      DrawTree((SHTree_Render*)Unsafe.Add<int>((void*)tree, 14));
  }

  /// <summary>
  /// Mouse and scroll input in these forwarders goes to the events sub-object at word 1668 without
  /// checking the initialized byte.
  /// </summary>
  internal static unsafe void ForwardLeftButtonDown(SHTree* tree, tagPOINT pt) {
    OnTreeLeftButtonDown((SHTree_Events*)Unsafe.Add<int>((void*)tree, 1668), pt);
  }

  internal static unsafe void ForwardLeftButtonUp(SHTree* tree, tagPOINT pt) {
    OnTreeLeftButtonUp((SHTree_Events*)Unsafe.Add<int>((void*)tree, 1668), pt);
  }

  internal static unsafe void ForwardRightButtonDown(SHTree* tree, tagPOINT pt) {
    OnTreeRightButtonDown((SHTree_Events*)Unsafe.Add<int>((void*)tree, 1668), pt);
  }

  internal static unsafe void ForwardRightButtonUp(SHTree* tree, tagPOINT pt) {
    OnTreeRightButtonUp((SHTree_Events*)Unsafe.Add<int>((void*)tree, 1668), pt);
  }

  internal static unsafe void ForwardMouseMove(SHTree* tree, tagPOINT pt) {
    OnTreeMouseMove((SHTree_Events*)Unsafe.Add<int>((void*)tree, 1668), pt);
  }

  internal static unsafe void ForwardMouseWheel(SHTree* tree, short zDelta) {
    OnTreeMouseWheel((SHTree_Events*)Unsafe.Add<int>((void*)tree, 1668), zDelta);
  }

  internal static unsafe void ForwardScroll(SHTree* tree, HWND__* hWnd, uint nSBCode,
      uint nPos) {
    ForwardScrollEvent((SHTree_Events*)Unsafe.Add<int>((void*)tree, 1668), hWnd, nSBCode, nPos);
  }

  /// <summary>
  /// The tree is embedded at word 4 (byte 16) of the control.
  /// </summary>
  internal static unsafe void ResetTreeControl(SHTreeControl* control) {
    ResetTree((SHTree*)Unsafe.Add<int>((void*)control, 4));
  }

  /// <summary>
  /// No bounds check: the address is the vector's first-element pointer plus 4 bytes per index.
  /// Example: _Pos 3 gives base + 12.
  /// </summary>
  internal static unsafe int* GetElementPointer(std.IntVector* vector, uint _Pos) {
    return (int*)((int)(_Pos * 4U) + *(int*)vector);
  }

  internal static unsafe int* PassThroughIntPointer(int* _Val) {
    return _Val;
  }

  internal static unsafe int* ReturnIntPointerArg(int* _Arg) {
    return _Arg;
  }

  /// <summary>
  /// Writes the value only into a non-null slot; a null target is skipped without error.
  /// </summary>
  internal static unsafe void AssignIfNotNull2(std.Allocator2* allocator, int* _Ptr, int* value) {
    if (_Ptr != null)
      *_Ptr = *value;
  }

  /// <summary>
  /// Same null-checked copy as AssignIfNotNull2.
  /// </summary>
  internal static unsafe void AssignIfNotNullWithAllocator(std.AllocatorHolder* _Al, int* _Ptr, int* value) {
    if (_Ptr != null)
      *_Ptr = *value;
  }

  internal static unsafe void AssignIfNotNullCopy(std.AllocatorHolder* allocator, int* _Ptr, int* value) {
    if (_Ptr != null)
      *_Ptr = *value;
  }

  internal static unsafe char* PassThroughCharPointer(char* _Ptr) {
    return _Ptr;
  }

  internal static unsafe std.MapNodeRef* CastToMapNodeRefFromWideStringCompressedPair(std.WideStringCompressedPair* source) {
    return (std.MapNodeRef*)source;
  }

  internal static unsafe std.MapNodeRef* CastToMapNodeRefFromWideStringStorage(std.WideStringStorage* source) {
    return (std.MapNodeRef*)source;
  }

  /// <summary>
  /// The flags live in word 2 (byte 8) of the entity; this tests bit 19 (value 0x80000).
  /// </summary>
  internal static unsafe bool IsEntityFlag19Set(BstEntity* entity) {
    return (*(int*)Unsafe.Add<int>((void*)entity, 2) >>
    19 & 1) != 0;
  }

  /// <summary>
  /// The id is word 1 (byte 4) of the entity.
  /// </summary>
  internal static unsafe int GetEntityId(BstEntity* entity) {
    return *(int*)Unsafe.Add<int>((void*)entity, 1);
  }

  /// <summary>
  /// Tests bit 17 (value 0x20000) of the same flags word.
  /// </summary>
  internal static unsafe bool IsEntityFlag17Set(BstEntity* entity) {
    return (*(int*)Unsafe.Add<int>((void*)entity, 2) >>
    17 & 1) != 0;
  }

  /// <summary>
  /// 262144 is 1 &lt;&lt; 18, so ORing it sets bit 18 and leaves every other bit unchanged.
  /// </summary>
  internal static unsafe void SetEntityFlag18(BstEntity* entity) {
    *(int*)Unsafe.Add<int>((void*)entity, 2) =
        *(int*)Unsafe.Add<int>((void*)entity, 2) | 262144;
  }

  /// <summary>
  /// -262145 is ~(1 &lt;&lt; 18), so the AND clears only bit 18; setting and clearing are each
  /// idempotent.
  /// </summary>
  internal static unsafe void ClearEntityFlag18(BstEntity* entity) {
    *(int*)Unsafe.Add<int>((void*)entity, 2) =
        *(int*)Unsafe.Add<int>((void*)entity, 2) & -262145;
  }

  /// <summary>
  /// Reads a 16-bit field at byte offset 10, not the flags word, and tests its lowest bit.
  /// </summary>
  internal static unsafe bool IsEntityFlag0Set(BstEntity* entity) {
    return (*(ushort*)Unsafe.Add<short>((void*)entity, 5) & 1) != 0;
  }

  internal static unsafe SHTree_Camera* GetCameraSelf(SHTree_Camera* camera) {
    return camera;
  }

  internal static unsafe void NoOpCameraRelease(SHTree_Camera* camera) {
  }

  /// <summary>
  /// Words 0 and 1 hold the window and the tree; words 2 and 3 start at zero, and the doubles at
  /// bytes 16 and 24 start at 1.0.
  /// </summary>
  internal static unsafe void InitializeCamera(SHTree_Camera* camera, HWND__* hWnd, void* pRoot) {
    *(int*)Unsafe.Add<int>((void*)camera, 0) = (int)hWnd;
    *(int*)Unsafe.Add<int>((void*)camera, 1) = (int)pRoot;
    *(int*)Unsafe.Add<int>((void*)camera, 2) = 0;
    *(int*)Unsafe.Add<int>((void*)camera, 3) = 0;
    *(double*)Unsafe.Add<double>((void*)camera, 2) = 1;
    *(double*)Unsafe.Add<double>((void*)camera, 3) = 1;
  }

  /// <summary>
  /// Restores the same starting values as InitializeCamera but keeps the window and tree words.
  /// </summary>
  internal static unsafe void ResetCamera(SHTree_Camera* camera) {
    *(int*)Unsafe.Add<int>((void*)camera, 2) = 0;
    *(int*)Unsafe.Add<int>((void*)camera, 3) = 0;
    *(double*)Unsafe.Add<double>((void*)camera, 2) = 1;
    *(double*)Unsafe.Add<double>((void*)camera, 3) = 1;
  }

  internal static unsafe SHTree_Column* GetColumnSelf(SHTree_Column* column) {
    return column;
  }

  internal static unsafe void NoOpColumnRelease(SHTree_Column* column) {
  }

  /// <summary>
  /// Frees the buffer in word 4 if there is one, then zeroes words 4, 2 and 3, so a second call
  /// only rewrites zeros.
  /// </summary>
  internal static unsafe void ReleaseColumns(SHTree_Column* column) {
    uint columns = (uint)*(int*)Unsafe.Add<int>((void*)column, 4);
    if (columns != 0)
      FreeBuffer(columns);
    *(int*)Unsafe.Add<int>((void*)column, 4) = 0;
    *(int*)Unsafe.Add<int>((void*)column, 2) = 0;
    *(int*)Unsafe.Add<int>((void*)column, 3) = 0;
  }

  /// <summary>
  /// Clears the rebuilt flag (byte 32) and item words 2 to 7, but leaves the window and owner in
  /// words 0 and 1 for SetTreeDataOwner to fill.
  /// </summary>
  internal static unsafe SHTree_Data* InitializeTreeData(SHTree_Data* data) {
    *(byte*)Unsafe.Add<byte>((void*)data, 32) = 0;
    *(int*)Unsafe.Add<int>((void*)data, 2) = 0;
    *(int*)Unsafe.Add<int>((void*)data, 3) = 0;
    *(int*)Unsafe.Add<int>((void*)data, 4) = 0;
    *(int*)Unsafe.Add<int>((void*)data, 7) = 0;
    *(int*)Unsafe.Add<int>((void*)data, 6) = 0;
    *(int*)Unsafe.Add<int>((void*)data, 5) = 0;
    return data;
  }

  internal static unsafe void ResetTreeData(SHTree_Data* data) {
    FreeTreeItems(data);
  }

  /// <summary>
  /// Word 1 is the owning SHTree: InitializeTree passes the tree as pRoot, and the item accessors
  /// read it back as SHTree*.
  /// </summary>
  internal static unsafe void SetTreeDataOwner(SHTree_Data* data, HWND__* hWnd, void* pRoot) {
    *(int*)Unsafe.Add<int>((void*)data, 0) = (int)hWnd;
    *(int*)Unsafe.Add<int>((void*)data, 1) = (int)pRoot;
  }

  /// <summary>
  /// Frees the item array with DeleteTreeItemArray and then zeroes the base and all count/window slots, so that a
  /// repeated call, or a lookup after it, sees an empty tree.
  /// </summary>
  internal static unsafe void FreeTreeItems(SHTree_Data* data) {
    uint items = (uint)*(int*)Unsafe.Add<int>((void*)data, 2);
    if (items != 0)
      DeleteTreeItemArray(items, 3U);
    *(int*)Unsafe.Add<int>((void*)data, 2) = 0;
    *(int*)Unsafe.Add<int>((void*)data, 3) = 0;
    *(int*)Unsafe.Add<int>((void*)data, 4) = 0;
    *(int*)Unsafe.Add<int>((void*)data, 7) = 0;
    *(int*)Unsafe.Add<int>((void*)data, 6) = 0;
    *(int*)Unsafe.Add<int>((void*)data, 5) = 0;
  }

  /// <summary>
  /// Rebuilds only when the data has an owner, the owner has a CAD interface, and word 813 of that
  /// interface is nonzero. Byte 32 is set only after a rebuild; otherwise nothing changes.
  /// </summary>
  internal static unsafe void RefreshTreeItems(SHTree_Data* data, bool bUpdate) {
    SHTree* tree = (SHTree*)*(int*)Unsafe.Add<int>((void*)data, 1);
    if (tree != null) {
      CCad3DInterface2* cadInterface = (CCad3DInterface2*)*(int*)Unsafe.Add<int>((void*)tree, 2);
      if (cadInterface != null && *(int*)Unsafe.Add<int>((void*)cadInterface, 813) != 0) {
        RebuildTreeItems(data, bUpdate);
        *(byte*)Unsafe.Add<byte>((void*)data, 32) = 1;
      }
    }
  }

  /// <summary>
  /// The items form one array of 32-byte records split into three consecutive runs, whose lengths
  /// are words 5, 6 and 7; this reads from the first run. It returns null when there is no array,
  /// the index is negative, or the index reaches word 5 or the total count in word 3. Example: with
  /// word 5 = 3, index 2 gives base + 64.
  /// </summary>
  internal static unsafe SHTree_Item* GetVisibleItem(SHTree_Data* data, int index) {
    uint itemsBase;
    int itemCount;
    SHTree_Item* result = null;
    itemsBase = (uint)*(int*)Unsafe.Add<int>((void*)data, 2);
    if (itemsBase != 0) {
      itemCount = *(int*)Unsafe.Add<int>((void*)data, 3);
      if (itemCount > 0 && index >= 0 &&
      index < *(int*)Unsafe.Add<int>((void*)data, 5) && index < itemCount)
        result = (SHTree_Item*)(index * 32 + (int)itemsBase);
    }
    return result;
  }

  /// <summary>
  /// Indexes the second run, which begins after the first run's word 5 items, and accepts indices
  /// below word 6; it also returns null once the position reaches the total count. Example: word 5
  /// = 3 and word 6 = 4, so index 1 gives item 4 at base + 128.
  /// </summary>
  internal static unsafe SHTree_Item* GetItemAt(SHTree_Data* data, int index) {
    uint itemsBase;
    int itemCount;
    int firstIndex;
    SHTree_Item* result = null;
    itemsBase = (uint)*(int*)Unsafe.Add<int>((void*)data, 2);
    if (itemsBase != 0) {
      firstIndex = *(int*)Unsafe.Add<int>((void*)data, 5);
      itemCount = *(int*)Unsafe.Add<int>((void*)data, 3);
      if (itemCount > firstIndex && index >= 0 &&
      index < *(int*)Unsafe.Add<int>((void*)data, 6)) {
        int position = index + firstIndex;
        if (position < itemCount)
          result = (SHTree_Item*)(position * 32 + (int)itemsBase);
      }
    }
    return result;
  }

  /// <summary>
  /// Word 2 of an item is an entity index. A non-negative index picks a 784-byte record from the
  /// array whose base is word 1777 of the CAD interface. Example: index 2 gives base + 1568. A
  /// negative index, or a missing owner or interface, yields null.
  /// </summary>
  internal static unsafe CPMIEntityITG* GetEntityForItem(SHTree_Data* data, SHTree_Item* item) {
    int entityIndex;
    CCad3DInterface2* cadInterface;
    SHTree* tree = (SHTree*)*(int*)Unsafe.Add<int>((void*)data, 1);
    if (tree == null)
      return null;
    cadInterface = (CCad3DInterface2*)*(int*)Unsafe.Add<int>((void*)tree, 2);
    if (cadInterface == null)
      return null;
    entityIndex = *(int*)Unsafe.Add<int>((void*)item, 2);
    if (entityIndex >= 0)
      return (CPMIEntityITG*)(entityIndex * 784 + *(int*)Unsafe.Add<int>((void*)cadInterface, 1777));
    return null;
  }

  /// <summary>
  /// Indexes the third run, which begins after words 5 and 6 combined and is bounded by word 7.
  /// Example: words 5, 6 and 7 = 3, 4 and 2, so index 0 gives item 7 at base + 224.
  /// </summary>
  internal static unsafe SHTree_Item* GetItemAtOffset(SHTree_Data* data, int index) {
    uint itemsBase;
    int itemCount;
    int firstIndex;
    SHTree_Item* result = null;
    itemsBase = (uint)*(int*)Unsafe.Add<int>((void*)data, 2);
    if (itemsBase != 0) {
      firstIndex = *(int*)Unsafe.Add<int>((void*)data, 6) + *(int*)Unsafe.Add<int>((void*)data, 5);
      itemCount = *(int*)Unsafe.Add<int>((void*)data, 3);
      if (itemCount > firstIndex && index >= 0 &&
     index < *(int*)Unsafe.Add<int>((void*)data, 7)) {
        int position = index + firstIndex;
        if (position < itemCount)
          result = (SHTree_Item*)(position * 32 + (int)itemsBase);
      }
    }
    return result;
  }

  /// <summary>
  /// Returns 0, 1 or 2, with 2 meaning children in mixed states. An item whose word 2 is
  /// non-negative is a leaf and gives 1 when byte 21 is nonzero, else 0. Any other item combines
  /// its children's states, computed recursively. A null item gives 0.
  /// </summary>
  internal static unsafe int ComputeItemCheckState(SHTree_Data* data, SHTree_Item* item) {
    if (item == null)
      return 0;
    int uncheckedCount = 0;
    int checkedCount = 0;
    int total;
    int index;
    int state;
    SHTree_Item* child;
    int itemKind = *(int*)Unsafe.Add<int>((void*)item, 2);
    if (itemKind >= 0)
      return *(byte*)Unsafe.Add<byte>((void*)item, 21) != 0 ? 1 : 0;
    // When word 2 is -1, the scan covers the second run from index 1 up to word 6. It counts only
    // entries whose own word 2 is negative, so leaf entries in that run do not affect the result.
    if (itemKind == -1) {
      total = 0;
      index = 1;
      if (1 < *(int*)Unsafe.Add<int>((void*)data, 6))
        do {
          child = GetItemAt(data, index);
          if (*(int*)Unsafe.Add<int>((void*)child, 2) < 0) {
            state = ComputeItemCheckState(data, child);
            ++total;
            if (state == 0) {
              ++uncheckedCount;
            } else {
              if (state == 1)
                ++checkedCount;
            }
          }
          ++index;
        }
        while (index < *(int*)Unsafe.Add<int>((void*)data, 6));
    } else {
      // Other group items cover the second-run indices after word 1, up to and including word 7,
      // so total is word 7 minus word 1. Example: word 1 = 4 and word 7 = 7 visit indices 5, 6 and
      // 7.
      int lastIndex = *(int*)Unsafe.Add<int>((void*)item, 7);
      int firstIndex = *(int*)Unsafe.Add<int>((void*)item, 1);
      total = lastIndex - firstIndex;
      index = firstIndex + 1;
      if (index <= lastIndex)
        do {
          child = GetItemAt(data, index);
          state = ComputeItemCheckState(data, child);
          if (state == 0) {
            ++uncheckedCount;
          } else {
            if (state == 1)
              ++checkedCount;
          }
          ++index;
        }
        while (index <= *(int*)Unsafe.Add<int>((void*)item, 7));
    }
    // A child in state 2 counts toward total but toward neither tally, so it forces 2. An empty
    // range gives total 0, which equals the unchecked tally, so it returns 0. Example: total 3
    // with 2 checked and 1 unchecked returns 2; 3 checked returns 1.
    if (uncheckedCount == total)
      return 0;
    return checkedCount != total ? 2 : 1;
  }

  /// <summary>
  /// Looks up the node by id in the model at word 6 (byte 24) of the CAD interface and hands it to
  /// SetTreeItemNodeName. Without an owner or interface, nothing happens.
  /// </summary>
  internal static unsafe void SetNodeNameById(SHTree_Data* data, int id, char* pName) {
    CCad3DInterface2* cadInterface;
    SHTree* tree = (SHTree*)*(int*)Unsafe.Add<int>((void*)data, 1);
    if (tree != null) {
      cadInterface = (CCad3DInterface2*)*(int*)Unsafe.Add<int>((void*)tree, 2);
      if (cadInterface != null) {
        ShMiscNode* node = BstModel_GetMiscNode((BstModel*)Unsafe.Add<int>((void*)cadInterface,
        6), id);
        SetTreeItemNodeName(data, node, pName);
      }
    }
  }

  /// <summary>
  /// The element count is word 3 (byte 12) of the container, the same word GetContainerSize
  /// returns.
  /// </summary>
  internal static unsafe bool IsContainerEmpty(std.BitContainer* container) {
    return *(int*)Unsafe.Add<int>((void*)container, 3) ==
    0;
  }

  /// <summary>
  /// A list node's value starts 16 bytes in. GetNodeKeyPointer finds the key at that same offset,
  /// so the key is the value's first field.
  /// </summary>
  internal static unsafe std.ListValue* GetNodeValuePointer(std.ListIterator* iterator) {
    return (std.ListValue*)(*(int*)iterator + 16);
  }

  internal static unsafe bool IsListIteratorNotEqual(std.ListIteratorBase* iterator, std.ListIteratorBase* _Right) {
    return *(int*)iterator != *(int*)_Right;
  }

  /// <summary>
  /// Copies the map's word 0 into the result iterator.
  /// </summary>
  internal static unsafe std.ListIterator* CopyIteratorFromPair(std.MapBase* map, std.ListIterator* result) {
    *(int*)result = *(int*)map;
    return result;
  }

  /// <summary>
  /// The head is zeroed first, then replaced with the sentinel node from AllocateListHeadNode, so the list is never
  /// left holding a stale head.
  /// </summary>
  internal static unsafe std.ListHolder* InitializeListHolder(std.ListHolder* holder) {
    *(int*)holder = 0;
    *(int*)Unsafe.Add<int>((void*)holder, 1) = 0;
    *(int*)holder = (int)AllocateListHeadNode((std.ListHead*)holder);
    return holder;
  }

  internal static unsafe std.ListValue* IdentityValuePointer(std.ListValue* _Val) {
    return _Val;
  }

  /// <summary>
  /// The iterator is a word pointer (word 0) plus a bit index 0-31 (word 1). The summed bit index
  /// is split into whole 32-bit words, each advancing the pointer 4 bytes, and a remainder.
  /// Example: bit 30 plus 5 is 35, which moves one word ahead to bit 3.
  /// </summary>
  internal static unsafe void AdvanceBitIterator(std.BitIterator* iterator, uint _Off) {
    uint bitOffset =
        (uint)*(int*)Unsafe.Add<int>((void*)iterator, 1) + _Off;
    *(int*)iterator = *(int*)iterator +
    (int)(bitOffset >> 5 << 2);
    *(int*)Unsafe.Add<int>((void*)iterator, 1) = (int)bitOffset & 31;
  }

  internal static unsafe std.ListNode* GetBitVectorHead(std.BitVectorBase* vector) {
    return (std.ListNode*)*(int*)vector;
  }

  /// <summary>
  /// Copies both the word pointer and the bit index.
  /// </summary>
  internal static unsafe std.BitReference* CopyBitReference(std.BitSource* source, std.BitReference* result) {
    *(int*)result = *(int*)source;
    *(int*)Unsafe.Add<int>((void*)result, 1) = *(int*)Unsafe.Add<int>((void*)source, 1);
    return result;
  }

  /// <summary>
  /// Example: bit index 3 gives mask 8.
  /// </summary>
  internal static unsafe uint GetBitMask(std.BitReference* reference) {
    return (uint)(1 <<
    *(int*)Unsafe.Add<int>((void*)reference, 1));
  }

  internal static unsafe uint* GetBitWordPointer(std.BitReference* reference) {
    return (uint*)*(int*)reference;
  }

  internal static unsafe uint GetContainerSize(std.BitContainer* container) {
    return (uint)*(int*)Unsafe.Add<int>((void*)container, 3);
  }

  /// <summary>
  /// Refers to the container's first bit: the container's word 0 with bit index 0.
  /// </summary>
  internal static unsafe std.BitSource* InitBitReferenceFromContainer(std.BitContainer* container, std.BitSource* result) {
    *(int*)result = *(int*)container;
    *(int*)Unsafe.Add<int>((void*)result, 1) = 0;
    return result;
  }

  internal static unsafe std.ListValue* GetPairValuePointer(std.ListIterator* iterator) {
    return (std.ListValue*)(*(int*)iterator + 16);
  }

  internal static unsafe std.ListIterator* InitPairFromNode(std.ListIterator* iterator, std.ListNode* _Pnode,
      std.ListNodeLink* _Plist) {
    *(int*)iterator = (int)_Pnode;
    return iterator;
  }

  internal static unsafe bool IsListIteratorEqual(std.ListIteratorBase* iterator, std.ListIteratorBase* _Right) {
    return *(int*)iterator == *(int*)_Right;
  }

  internal static unsafe std.ListNode** CastToNodeHeadPointer(std.ListHead* list) {
    return (std.ListNode**)list;
  }

  internal static unsafe std.ListNodeLink* CastToListBase(std.ListHead* list) {
    return (std.ListNodeLink*)list;
  }

  internal static unsafe std.MapHead* CastToListBaseAlt(std.ListHead* list) {
    return (std.MapHead*)list;
  }

  /// <summary>
  /// Frees the head as one 24-byte node, the same size FreeListNode uses.
  /// </summary>
  internal static unsafe void FreeListHeadNode(std.ListHead* list) {
    FreeArray((void*)*(int*)list, 1U, 24U);
  }

  internal static unsafe int* GetNodeKeyPointer(std.MapBase* map, std.ListNode* _Pnode) {
    return (int*)Unsafe.Add<int>((void*)_Pnode, 4);
  }

  /// <summary>
  /// The result iterator wraps whatever node FindKeyNode returns.
  /// </summary>
  internal static unsafe std.ListIterator* FindKeyIterator(std.MapBase* map, std.ListIterator* result, int* _Keyval) {
    *(int*)result = (int)FindKeyNode(map, _Keyval);
    return result;
  }

  /// <summary>
  /// Same pattern as InitializeListHolder: zero the head and size words, then install the newly
  /// allocated head node.
  /// </summary>
  internal static unsafe std.MapBase* InitializeMapFromHead(std.MapBase* map, std.MapHead* _Parg) {
    *(int*)map = 0;
    *(int*)Unsafe.Add<int>((void*)map, 1) = 0;
    *(int*)map = (int)AllocateListHeadNode((std.ListHead*)map);
    return map;
  }

  /// <summary>
  /// Orders keys by plain signed integer comparison.
  /// </summary>
  internal static unsafe bool IsLessThanKey(std.MapHead* comparer, int* _Left, int* _Right) {
    return *_Left < *_Right;
  }

  /// <summary>
  /// Points at the given word with bit index 0.
  /// </summary>
  internal static unsafe std.BitSource* InitBitReferenceFromPointer(std.BitSource* source, uint* _Ptr,
      std._Container_base0* _Mypvbool) {
    *(int*)source = (int)_Ptr;
    *(int*)Unsafe.Add<int>((void*)source, 1) = 0;
    return source;
  }

  internal static unsafe std.BitReference* CopyBitVectorState(std.BitReference* reference, std.BitIterator* _Right) {
    *(int*)reference = *(int*)_Right;
    *(int*)Unsafe.Add<int>((void*)reference, 1) = *(int*)Unsafe.Add<int>((void*)_Right, 1);
    return reference;
  }

  internal static unsafe uint* GetBitWordHead(std.BitWordHolder* holder) {
    return (uint*)*(int*)holder;
  }

  internal static unsafe std.ListWrapper* CastMapWrapperToListWrapper(std.MapWrapper* wrapper) {
    return (std.ListWrapper*)wrapper;
  }

  internal static unsafe std.MapHead* CastMapWrapperToMapHead(std.MapWrapper* wrapper) {
    return (std.MapHead*)wrapper;
  }

  internal static unsafe std.ListNodeLink* CastListWrapperToListNodeLink(std.ListWrapper* wrapper) {
    return (std.ListNodeLink*)wrapper;
  }

  internal static unsafe std.ListValue* GetListValuePointer(std.ListIteratorBase* iterator) {
    return (std.ListValue*)(*(int*)iterator + 16);
  }

  internal static unsafe std.ListIteratorBase* InitIteratorFromNode(std.ListIteratorBase* iterator, std.ListNode* _Pnode,
      std.ListNodeLink* _Plist) {
    *(int*)iterator = (int)_Pnode;
    return iterator;
  }

  /// <summary>
  /// Frees one 24-byte node.
  /// </summary>
  internal static unsafe void FreeListNode(std.ListHead* list, std.ListNode* _Pnode) {
    FreeArray(_Pnode, 1U, 24U);
  }

  /// <summary>
  /// Same steps as InitializeMapFromHead, applied to a list head.
  /// </summary>
  internal static unsafe std.ListHead* InitializeListFromHead(std.ListHead* list, std.MapHead* _Parg) {
    *(int*)list = 0;
    *(int*)Unsafe.Add<int>((void*)list, 1) = 0;
    *(int*)list = (int)AllocateListHeadNode(list);
    return list;
  }
}
