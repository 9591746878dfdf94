// Stands in for the native engine's review functions: the one review store of a control (notes,
// measures, placed symbols, text drawings, review drawings, folders) with its comments, the note,
// symbol and measure styles, the measure commands, user views, remove-and-delete, and the view's
// review options. Any handle the wrapper passes (the core handle, core + 0x1190, the document,
// &controlPointer->REVIEW, the view) reaches the same store.
using System;
using System.Collections.Generic;

internal partial class Module1
{
    // Review kinds the stand-in issues (SCRMCAD3D_REVIEW.type). The wrapper tests notes 1-3 and 65,
    // placed symbols 66, and the measure kinds 4 and 5 (no font style) and 9 (edge height).
    internal const int ReviewKindText = 1, ReviewKindLeader = 2, ReviewKindCloud = 3, ReviewKindArea = 4,
        ReviewKindProjectedArea = 5, ReviewKindPosition = 6, ReviewKindDistance = 7, ReviewKindAngle = 8,
        ReviewKindEdgeHeight = 9, ReviewKindBoundBox = 10, ReviewKindRadius = 11, ReviewKindCrossPoint = 12,
        ReviewKindMinimumDistance = 13, ReviewKindNoteImage = 65, ReviewKindSymbol = 66, ReviewKindDraw = 67,
        ReviewKindFolder = 68;

    /// <summary>EventKind values of ReviewChanged.</summary>
    internal const int ReviewEventAdded = 1, ReviewEventChanged = 2;

    /// <summary>What the engine keeps on a review besides the fields the wrapper reads.</summary>
    internal sealed unsafe class ReviewItem
    {
        internal SCRMCAD3D_REVIEW* Data;
        internal uint CustomFlag;
        internal bool EnableSelect = true, EnableMove = true, FixedText, DepthTest = true;
        internal int ParentId, TextPositionKind;
        internal float TextOffsetX, TextOffsetY, TextRotation, Scale = 1;
        /// <summary>The arguments a measure was made from (node indices, axis, options).</summary>
        internal object[] Source;
        internal readonly SortedDictionary<int, string> Comments = new SortedDictionary<int, string>();
        internal int Kind { get { return Data->type; } }
        internal int Id { get { return Data->m_nID; } }
    }

    internal sealed unsafe partial class EngineState
    {
        internal readonly List<ReviewItem> Reviews = new List<ReviewItem>();
        internal int ReviewNextId = 1, ReviewNextCommentId = 1;
        internal bool ReviewsChanged;
        internal byte* ReviewDrawStyle;
        internal readonly List<int> ReviewUserViews = new List<int>();

        internal ReviewItem ReviewFind(int id)
        {
            foreach (ReviewItem r in Reviews) if (r.Id == id) return r;
            return null;
        }

        /// <summary>Adds a review (the other families add theirs here too) and notifies ReviewChanged.</summary>
        internal SCRMCAD3D_REVIEW* ReviewAdd(int kind, string name, params object[] source)
        {
            SCRMCAD3D_REVIEW* d = (SCRMCAD3D_REVIEW*)Alloc(sizeof(SCRMCAD3D_REVIEW));
            d->m_nID = ReviewNextId++;
            d->type = kind;
            d->isDisplay = true;
            if (name != null) d->name = AllocString(name);
            d->textHeight = Get("REVIEW_NOTE_Style_NoteTextObjectHeight", 10f);
            d->m_cFont.m_nFontSize = Get("MEASURE_Style_FontSize", 14);
            uint c = Get("MEASURE_Style_FontColor", 0xFFu);
            float* f = (float*)&d->m_cFont.m_cFontColor;
            f[0] = (c & 255) / 255f; f[1] = (c >> 8 & 255) / 255f; f[2] = (c >> 16 & 255) / 255f; f[3] = 1;
            Reviews.Add(new ReviewItem { Data = d, Source = source });
            ReviewNotify(d->m_nID, ReviewEventAdded);
            return d;
        }

        /// <summary>Adds a comment to a review; its id, or -1 for an unknown review.</summary>
        internal int ReviewAddComment(int id, string text)
        {
            ReviewItem r = ReviewFind(id);
            if (r == null) return -1;
            r.Comments[ReviewNextCommentId] = text;
            ReviewNotify(id, ReviewEventChanged);
            return ReviewNextCommentId++;
        }

        internal void ReviewNotify(int id, int eventKind)
        {
            ReviewsChanged = true;
            Notify(EngineEvent.ReviewChanged, eventKind, id);
        }

        /// <summary>Removes a review, telling the wrapper before (ReviewDeleting) and after (ReviewDeleted).</summary>
        internal bool ReviewDelete(int id)
        {
            ReviewItem r = ReviewFind(id);
            if (r == null) return false;
            int* answer = Notify(EngineEvent.ReviewDeleting, id, false);
            if (answer != null && answer[1] != 0) return false;
            Reviews.Remove(r);
            foreach (ReviewItem child in Reviews) if (child.ParentId == id) child.ParentId = 0;
            ReviewsChanged = true;
            Notify(EngineEvent.ReviewDeleted, id);
            return true;
        }

        internal List<ReviewItem> ReviewsOfKind(Predicate<int> kind)
        {
            List<ReviewItem> found = new List<ReviewItem>();
            foreach (ReviewItem r in Reviews) if (kind(r.Kind)) found.Add(r);
            return found;
        }

        internal void ReviewDeleteKinds(Predicate<int> kind)
        {
            foreach (ReviewItem r in ReviewsOfKind(kind)) ReviewDelete(r.Id);
        }
    }

    private static bool IsNoteKind(int kind) { return kind == ReviewKindText || kind == ReviewKindLeader || kind == ReviewKindCloud || kind == ReviewKindNoteImage; }
    private static bool IsMeasureKind(int kind) { return kind >= ReviewKindArea && kind < ReviewKindNoteImage; }

    private static unsafe ReviewItem ReviewOf(long handle, int id)
    {
        EngineState e = Engine(handle);
        return e == null ? null : e.ReviewFind(id);
    }

    private static unsafe ReviewItem ReviewOf(void* handle, int id) { return ReviewOf((long)handle, id); }
    private static unsafe SCRMCAD3D_REVIEW* ReviewData(ReviewItem r) { return r == null ? null : r.Data; }



    private static unsafe void ReviewChange(long handle, int id, Action<ReviewItem> change)
    {
        EngineState e = Engine(handle);
        ReviewItem r = e == null ? null : e.ReviewFind(id);
        if (r == null) return;
        change(r);
        e.ReviewNotify(id, ReviewEventChanged);
    }

    // --- The store through the core handle (and core + 0x1190, the review manager).
    internal static unsafe int GetReviewCount(int core) { EngineState e = Engine(core); return e == null ? 0 : e.Reviews.Count; }

    internal static unsafe int GetReviewId(int core, int position)
    {
        EngineState e = Engine(core);
        return e == null || position < 0 || position >= e.Reviews.Count ? -1 : e.Reviews[position].Id;
    }

    internal static unsafe SCRMCAD3D_REVIEW* GetReview(int core, int id) { return ReviewData(ReviewOf(core, id)); }
    internal static int GetReviewFlag(int core, int id) { ReviewItem r = ReviewOf(core, id); return r == null ? 0 : (int)r.CustomFlag; }

    internal static void DeleteReview(int manager, int id)
    {
        EngineState e = Engine(manager);
        if (e != null) e.ReviewDelete(id);
    }

    internal static void SetReviewDepthTest(int core, int id, bool enable) { ReviewChange(core, id, r => r.DepthTest = enable); }

    internal static void ResetReviewTextTransform(int manager, int id, bool translation, bool rotation)
    {
        ReviewChange(manager, id, r =>
        {
            if (translation) r.TextOffsetX = r.TextOffsetY = 0;
            if (rotation) r.TextRotation = 0;
        });
    }

    internal static void SetReviewTextTranslation(int manager, int id, float x, float y)
    {
        ReviewChange(manager, id, r => { r.TextOffsetX = x; r.TextOffsetY = y; });
    }

    internal static void SetReviewTextRotation(int manager, int id, float rotation) { ReviewChange(manager, id, r => r.TextRotation = rotation); }

    internal static void SetNoteTextHeight(int core, float height) { EngineSet(core, "REVIEW_NOTE_Style_NoteTextObjectHeight", height); }
    internal static float GetNoteTextHeight(int core) { return EngineGet(core, "REVIEW_NOTE_Style_NoteTextObjectHeight", 10f); }
    internal static void SetNoteFontSize(int core, int size) { EngineSet(core, "REVIEW_NOTE_Style_NoteTextObjectFontSize", size); }
    internal static int GetNoteFontSize(int core) { return EngineGet(core, "REVIEW_NOTE_Style_NoteTextObjectFontSize", 14); }

    /// <summary>Records that a frame was requested; nothing is drawn.</summary>
    internal static unsafe void RedrawView(JalreRexCtrl* control)
    {
        EngineState e = Engine(control);
        if (e != null) e.Set("RedrawView", e.Get("RedrawView", 0) + 1);
    }

    // --- Placed symbols (reviews of ReviewKindSymbol) and the symbol tool, through core + 883528.
    internal static void ClearSymbols(int symbols)
    {
        EngineState e = Engine(symbols);
        if (e != null) e.ReviewDeleteKinds(k => k == ReviewKindSymbol);
    }

    internal static int GetSymbolCount(int symbols)
    {
        EngineState e = Engine(symbols);
        return e == null ? 0 : e.ReviewsOfKind(k => k == ReviewKindSymbol).Count;
    }

    internal static float GetSymbolCreatingScale(int core) { return EngineGet(core, "REVIEW_SYMBOL_CreatingScale", 1f); }
    internal static void SetSymbolCreatingScale(int core, float scale) { EngineSet(core, "REVIEW_SYMBOL_CreatingScale", scale); }
    internal static void FlipCreatingSymbol(int core) { EngineSet(core, "REVIEW_SYMBOL_CreatingFlip", !EngineGet(core, "REVIEW_SYMBOL_CreatingFlip", false)); }

    /// <summary>The scale of the first selected placed symbol, 0 when none is selected.</summary>
    internal static unsafe float GetSymbolSelectedScale(int core)
    {
        EngineState e = Engine(core);
        if (e != null)
            foreach (ReviewItem r in e.ReviewsOfKind(k => k == ReviewKindSymbol)) if (r.Data->isSelection) return r.Scale;
        return 0;
    }

    internal static unsafe void SetSymbolSelectedScale(int core, float scale)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        foreach (ReviewItem r in e.ReviewsOfKind(k => k == ReviewKindSymbol))
            if (r.Data->isSelection) { r.Scale = scale; e.ReviewNotify(r.Id, ReviewEventChanged); }
    }

    // --- Text drawings (reviews of kind TEXT), through core + 1404856.
    internal static unsafe void ShowTextDrawing(int texts, int id, bool visible)
    {
        ReviewItem r = ReviewOf(texts, id);
        if (r != null && r.Kind == ReviewKindText) r.Data->isDisplay = visible;
    }

    internal static void DeleteTextDrawing(int texts, int id)
    {
        EngineState e = Engine(texts);
        ReviewItem r = e == null ? null : e.ReviewFind(id);
        if (r != null && r.Kind == ReviewKindText) e.ReviewDelete(id);
    }

    internal static void ClearTextDrawings(int texts)
    {
        EngineState e = Engine(texts);
        if (e != null) e.ReviewDeleteKinds(k => k == ReviewKindText);
    }

    /// <summary>Selects this text drawing alone among the text drawings.</summary>
    internal static unsafe void SelectTextDrawing(int texts, int id)
    {
        EngineState e = Engine(texts);
        if (e == null || e.ReviewFind(id) == null) return;
        foreach (ReviewItem r in e.ReviewsOfKind(k => k == ReviewKindText)) r.Data->isSelection = r.Id == id;
    }

    // --- The view's review options.
    internal static unsafe void View_SetReviewEnableSelection(CRMViewerCtrl* view, bool enable) { EngineSet(view, "REVIEW_EnableSelection", enable); }
    internal static unsafe void View_SetReviewEnableArrowSelection(CRMViewerCtrl* view, bool enable) { EngineSet(view, "REVIEW_EnableArrowSelection", enable); }
    internal static unsafe bool View_GetNoteTextBackgroundTransparent(CRMViewerCtrl* view) { return EngineGet(view, "REVIEW_NOTE_TextBackgroudTransparent", false); }
    internal static unsafe void View_SetNoteTextBackgroundTransparent(CRMViewerCtrl* view, bool value) { EngineSet(view, "REVIEW_NOTE_TextBackgroudTransparent", value); }
    internal static unsafe bool View_GetNoteTextBackgroundTransparentRectangle(CRMViewerCtrl* view) { return EngineGet(view, "REVIEW_NOTE_TextBackgroudTransparentRectangle", false); }
    internal static unsafe void View_SetNoteTextBackgroundTransparentRectangle(CRMViewerCtrl* view, bool value) { EngineSet(view, "REVIEW_NOTE_TextBackgroudTransparentRectangle", value); }
    internal static unsafe void View_SetNotePlaneDirection(CRMViewerCtrl* view, bool value) { EngineSet(view, "REVIEW_NOTE_PlaneDirection", value); }
    internal static unsafe uint View_GetNoteFontColor(CRMViewerCtrl* view) { return EngineGet(view, "REVIEW_NOTE_FontColor", 0u); }
    internal static unsafe void View_SetNoteFontColor(CRMViewerCtrl* view, uint value) { EngineSet(view, "REVIEW_NOTE_FontColor", value); }
    internal static unsafe uint View_GetNoteTextBoxLineColor(CRMViewerCtrl* view) { return EngineGet(view, "REVIEW_NOTE_TextBoxLineColor", 0u); }
    internal static unsafe void View_SetNoteTextBoxLineColor(CRMViewerCtrl* view, uint value) { EngineSet(view, "REVIEW_NOTE_TextBoxLineColor", value); }
    internal static unsafe int View_GetNoteFontSize(CRMViewerCtrl* view) { return EngineGet(view, "REVIEW_NOTE_FontSize", 14); }
    internal static unsafe void View_SetNoteFontSize(CRMViewerCtrl* view, int value) { EngineSet(view, "REVIEW_NOTE_FontSize", value); }
    internal static unsafe int View_GetNoteBackgroundBoxSmooth(CRMViewerCtrl* view) { return EngineGet(view, "REVIEW_NOTE_BackgroundBoxSmooth", 0); }
    internal static unsafe void View_SetNoteBackgroundBoxSmooth(CRMViewerCtrl* view, int value) { EngineSet(view, "REVIEW_NOTE_BackgroundBoxSmooth", value); }
    internal static unsafe int View_GetNoteTextHAlignDefault(CRMViewerCtrl* view) { return EngineGet(view, "REVIEW_NOTE_TextHAlignDefaultValue", 1); }
    internal static unsafe void View_SetNoteTextHAlignDefault(CRMViewerCtrl* view, int value) { EngineSet(view, "REVIEW_NOTE_TextHAlignDefaultValue", value); }
    internal static unsafe float View_GetNoteLineWidth(CRMViewerCtrl* view) { return EngineGet(view, "REVIEW_NOTE_LineWidth", 1f); }
    internal static unsafe void View_SetNoteLineWidth(CRMViewerCtrl* view, float value) { EngineSet(view, "REVIEW_NOTE_LineWidth", value); }
    internal static unsafe float View_GetNoteArrowWidth(CRMViewerCtrl* view) { return EngineGet(view, "REVIEW_NOTE_ArrowWidth", 1f); }
    internal static unsafe void View_SetNoteArrowWidth(CRMViewerCtrl* view, float value) { EngineSet(view, "REVIEW_NOTE_ArrowWidth", value); }
    internal static unsafe bool View_GetNoteRepeatMode(CRMViewerCtrl* view) { return EngineGet(view, "REVIEW_NOTE_RepeatMode", true); }
    internal static unsafe void View_SetNoteRepeatMode(CRMViewerCtrl* view, bool value) { EngineSet(view, "REVIEW_NOTE_RepeatMode", value); }
    internal static unsafe bool View_GetMeasureRepeatMode(CRMViewerCtrl* view) { return EngineGet(view, "REVIEW_MEASURE_RepeatMode", true); }
    internal static unsafe void View_SetMeasureRepeatMode(CRMViewerCtrl* view, bool value) { EngineSet(view, "REVIEW_MEASURE_RepeatMode", value); }
    internal static unsafe bool View_GetSymbolRepeatMode(CRMViewerCtrl* view) { return EngineGet(view, "REVIEW_SMYBOL_RepeatMode", true); }
    internal static unsafe void View_SetSymbolRepeatMode(CRMViewerCtrl* view, bool value) { EngineSet(view, "REVIEW_SMYBOL_RepeatMode", value); }

    /// <summary>
    /// The review drawing style the wrapper writes by offset: text size (int, 0x30), text shadow
    /// (bool, 0x44), line width (int, 0x48), dotted line (bool, 0x4c).
    /// </summary>
    internal static unsafe byte* View_GetDrawStyle(CRMViewerCtrl* view)
    {
        EngineState e = Engine(view);
        if (e == null) return null;
        if (e.ReviewDrawStyle == null)
        {
            e.ReviewDrawStyle = e.Alloc(0x50);
            *(int*)(e.ReviewDrawStyle + 0x30) = 14;
            *(int*)(e.ReviewDrawStyle + 0x48) = 1;
        }
        return e.ReviewDrawStyle;
    }

    // --- Native buffers the wrapper asks for (operator new / delete).
    internal static unsafe void* AllocateBuffer(uint size)
    {
        void* p = malloc((UIntPtr)(size == 0 ? 1u : size));
        if (p == null) throw new OutOfMemoryException();
        return p;
    }

    /// <summary>Frees an AllocateBuffer buffer; engine memory (the arena) is not freed one block at a time.</summary>
    internal static unsafe void FreeBuffer(void* p)
    {
        if (p != null && Engine(p) == null) free(p);
    }

    /// <summary>A buffer held in a 4-byte slot: only engine memory fits one, and the arena is not freed
    /// one block at a time.</summary>
    internal static void FreeBuffer(uint p)
    {
    }

    // --- The store through &controlPointer->REVIEW (SCRMCAD3D_REVIEWS) and its neighbours.
    internal static unsafe bool Review_IsNoteKind(JalreRexCtrl* control, int kind) { return IsNoteKind(kind); }
    internal static unsafe bool Review_IsMeasureKind(JalreRexCtrl* control, int kind) { return IsMeasureKind(kind); }
    internal static unsafe int Review_GetCount(SCRMCAD3D_REVIEWS* reviews) { return GetReviewCount((int)reviews); }
    internal static unsafe int Review_GetReviewID(SCRMCAD3D_REVIEWS* reviews, int position) { return GetReviewId((int)reviews, position); }
    internal static unsafe SCRMCAD3D_REVIEW* Review_GetReview(SCRMCAD3D_REVIEWS* reviews, int id) { return ReviewData(ReviewOf(reviews, id)); }
    internal static unsafe SCRMCAD3D_REVIEW* Review_GetReview(int document, int id) { return ReviewData(ReviewOf(document, id)); }

    /// <summary>Selects (alone) or deselects one review; with animation the camera is sent to it.</summary>
    internal static unsafe void Review_Select(SCRMCAD3D_REVIEWS* reviews, int id, bool selection, bool animation, bool addSelection)
    {
        EngineState e = Engine(reviews);
        if (e == null || e.ReviewFind(id) == null) return;
        foreach (ReviewItem r in e.Reviews)
            if (r.Id == id) r.Data->isSelection = selection;
            else if (selection && !addSelection) r.Data->isSelection = false;
        if (selection && animation) e.Set("REVIEW_AnimationTarget", id);
    }

    /// <summary>Starts box selection of reviews.</summary>
    internal static unsafe void Review_SelectBox(SCRMCAD3D_REVIEWS* reviews) { EngineSet(reviews, "REVIEW_SelectBox", true); }
    internal static unsafe bool Review_IsChanged(SCRMCAD3D_REVIEWS* reviews) { EngineState e = Engine(reviews); return e != null && e.ReviewsChanged; }
    internal static unsafe void Review_SetEnableSelect(SCRMCAD3D_REVIEWS* reviews, int id, bool enable) { ReviewItem r = ReviewOf(reviews, id); if (r != null) r.EnableSelect = enable; }
    internal static unsafe bool Review_GetEnableSelect(SCRMCAD3D_REVIEWS* reviews, int id) { ReviewItem r = ReviewOf(reviews, id); return r != null && r.EnableSelect; }
    internal static unsafe void Review_SetEnableMove(SCRMCAD3D_REVIEWS* reviews, int id, bool enable) { ReviewItem r = ReviewOf(reviews, id); if (r != null) r.EnableMove = enable; }
    internal static unsafe bool Review_GetEnableMove(SCRMCAD3D_REVIEWS* reviews, int id) { ReviewItem r = ReviewOf(reviews, id); return r != null && r.EnableMove; }
    internal static unsafe void Review_SetEnableFixedText(SCRMCAD3D_REVIEWS* reviews, int id, bool enable) { ReviewItem r = ReviewOf(reviews, id); if (r != null) r.FixedText = enable; }
    internal static unsafe bool Review_GetEnableFixedText(SCRMCAD3D_REVIEWS* reviews, int id) { ReviewItem r = ReviewOf(reviews, id); return r != null && r.FixedText; }
    internal static unsafe void Review_SetCustomFlag(SCRMCAD3D_REVIEWS* reviews, int id, uint flag) { ReviewItem r = ReviewOf(reviews, id); if (r != null) r.CustomFlag = flag; }
    internal static unsafe uint Review_GetCustomFlag(SCRMCAD3D_REVIEWS* reviews, int id) { ReviewItem r = ReviewOf(reviews, id); return r == null ? 0u : r.CustomFlag; }

    /// <summary>Puts a review into a folder (parent 0: the top level).</summary>
    internal static unsafe void Review_MoveItem(SCRMCAD3D_REVIEWS* reviews, int parentId, int id)
    {
        EngineState e = Engine(reviews);
        if (e == null || id == parentId || (parentId != 0 && e.ReviewFind(parentId) == null)) return;
        ReviewChange((long)reviews, id, r => r.ParentId = parentId);
    }

    // REVIEW_Clear: measures, then notes, symbols and text, then whatever is left.
    internal static unsafe void Review_ClearMeasures(SCRMCAD3D_REVIEWS* reviews) { EngineState e = Engine(reviews); if (e != null) e.ReviewDeleteKinds(IsMeasureKind); }
    internal static unsafe void Review_ClearNotesAndSymbols(SCRMCAD3D_REVIEWS* reviews) { EngineState e = Engine(reviews); if (e != null) e.ReviewDeleteKinds(k => IsNoteKind(k) || k == ReviewKindSymbol); }
    internal static unsafe void Review_ClearAll(SCRMCAD3D_REVIEWS* reviews) { EngineState e = Engine(reviews); if (e != null) e.ReviewDeleteKinds(k => true); }

    internal static unsafe void Review_Delete(SCRMCAD3D_REMOVE_AND_DELETE* remover, int id) { EngineState e = Engine(remover); if (e != null) e.ReviewDelete(id); }

    /// <summary>Deletes the review when it is of the given kind.</summary>
    internal static unsafe void Review_DeleteItemOfKind(SCRMCAD3D_REMOVE_AND_DELETE* remover, int id, int kind)
    {
        EngineState e = Engine(remover);
        ReviewItem r = e == null ? null : e.ReviewFind(id);
        if (r != null && r.Kind == kind) e.ReviewDelete(id);
    }

    /// <summary>Remakes a measure's text: its label goes back to its place.</summary>
    internal static unsafe void Measure_RemakeText(SCRMCAD3D_REMOVE_AND_DELETE* remover, int id)
    {
        ReviewChange((long)remover, id, r => r.TextOffsetX = r.TextOffsetY = r.TextRotation = 0);
    }

    internal static unsafe void Review_UserView_Clear(SCRMCAD3D_USERVIEWS* userViews) { EngineState e = Engine(userViews); if (e != null) e.ReviewUserViews.Clear(); }

    // --- Review drawing: the tool of a kind, and the drawn items (reviews of ReviewKindDraw).
    internal static unsafe void Review_Draw_Add(SCRMCAD3D_REVIEW_DRAW* draw, int kind) { EngineSet(draw, "REVIEW_DRAW_Kind", kind); }
    internal static unsafe void Review_Draw_Exit(SCRMCAD3D_REVIEW_DRAW* draw) { EngineSet(draw, "REVIEW_DRAW_Kind", -1); }

    internal static unsafe void Review_Draw_DeleteSelected(SCRMCAD3D_REVIEW_DRAW* draw)
    {
        EngineState e = Engine(draw);
        if (e == null) return;
        foreach (ReviewItem r in e.ReviewsOfKind(k => k == ReviewKindDraw)) if (r.Data->isSelection) e.ReviewDelete(r.Id);
    }

    internal static unsafe void Review_Draw_ShowAll(SCRMCAD3D_REVIEW_DRAW* draw, bool visible)
    {
        EngineState e = Engine(draw);
        if (e == null) return;
        foreach (ReviewItem r in e.ReviewsOfKind(k => k == ReviewKindDraw)) r.Data->isDisplay = visible;
    }

    // --- Comments on a review.
    internal static unsafe int Review_Comments_Count(SCRMCAD3D_REVIEW_COMMENTS* comments, int id) { ReviewItem r = ReviewOf(comments, id); return r == null ? 0 : r.Comments.Count; }

    internal static unsafe void Review_Comments_Delete(SCRMCAD3D_REVIEW_COMMENTS* comments, int id, int commentId)
    {
        ReviewItem r = ReviewOf(comments, id);
        if (r != null && r.Comments.ContainsKey(commentId)) ReviewChange((long)comments, id, x => x.Comments.Remove(commentId));
    }

    internal static unsafe void Review_Comments_Clear(SCRMCAD3D_REVIEW_COMMENTS* comments, int id)
    {
        ReviewItem r = ReviewOf(comments, id);
        if (r != null && r.Comments.Count > 0) ReviewChange((long)comments, id, x => x.Comments.Clear());
    }

    // --- Measures: the shared style, the commands and the measures made from nodes.
    internal static unsafe void Measure_Clear(REVIEW_ANIMATION_AND_MEASURE* measure)
    {
        EngineState e = Engine(measure);
        if (e == null) return;
        e.Set("MEASURE_Command", null);
        e.ReviewDeleteKinds(IsMeasureKind);
    }

    /// <summary>Cancels the measure command in progress (no points are picked in the stand-in).</summary>
    internal static unsafe void Measure_CancelStep(REVIEW_ANIMATION_AND_MEASURE* measure) { EngineSet(measure, "MEASURE_Command", null); }
    internal static unsafe bool Measure_Style_GetBackgroundTransparent(REVIEW_ANIMATION_AND_MEASURE* measure) { return EngineGet(measure, "MEASURE_Style_BackgroundTransparent", false); }
    internal static unsafe void Measure_Style_SetBackgroundTransparent(REVIEW_ANIMATION_AND_MEASURE* measure, bool value) { EngineSet(measure, "MEASURE_Style_BackgroundTransparent", value); }
    internal static unsafe uint Measure_Style_GetFontColor(REVIEW_ANIMATION_AND_MEASURE* measure) { return EngineGet(measure, "MEASURE_Style_FontColor", 0xFFu); }
    internal static unsafe int Measure_Style_GetFontSize(REVIEW_ANIMATION_AND_MEASURE* measure) { return EngineGet(measure, "MEASURE_Style_FontSize", 14); }
    internal static void Measure_Style_SetFontSize(int document, int size) { EngineSet(document, "MEASURE_Style_FontSize", size); }
    internal static float Measure_Style_GetLineWidth(int document) { return EngineGet(document, "MEASURE_Style_LineWidth", 1f); }
    internal static void Measure_Style_SetLineWidth(int document, float width) { EngineSet(document, "MEASURE_Style_LineWidth", width); }
    internal static float Measure_Style_GetArrowSize(int document) { return EngineGet(document, "MEASURE_Style_ArrowSize", 10f); }
    internal static void Measure_Style_SetArrowSize(int document, float size) { EngineSet(document, "MEASURE_Style_ArrowSize", size); }
    internal static void Measure_Style_SetBoundBoxToLBD(int document, bool use) { EngineSet(document, "MEASURE_Style_BoundBoxToLBD", use); }

    /// <summary>The position of a distance measure among the distance measures, or -1.</summary>
    internal static int Measure_GetDistanceIndex(int manager, int id)
    {
        EngineState e = Engine(manager);
        return e == null ? -1 : e.ReviewsOfKind(k => k == ReviewKindDistance).FindIndex(r => r.Id == id);
    }

    private static ReviewItem DistanceAt(int manager, int index)
    {
        EngineState e = Engine(manager);
        List<ReviewItem> list = e == null ? null : e.ReviewsOfKind(k => k == ReviewKindDistance);
        return list == null || index < 0 || index >= list.Count ? null : list[index];
    }

    internal static void Measure_Style_SetDistanceTextPositionKind(int manager, int index, int kind)
    {
        ReviewItem r = DistanceAt(manager, index);
        if (r != null) ReviewChange(manager, r.Id, x => x.TextPositionKind = kind);
    }

    internal static int Measure_Style_GetDistanceTextPositionKind(int manager, int index) { ReviewItem r = DistanceAt(manager, index); return r == null ? 0 : r.TextPositionKind; }

    /// <summary>Starts an interactive measure command, named after the wrapper member; the user's
    /// picks would make the measure.</summary>
    private static void MeasureStart(int document, string command, params object[] options)
    {
        EngineState e = Engine(document);
        if (e == null) return;
        e.Set("MEASURE_Command", command);
        e.Set("MEASURE_CommandOptions", options);
    }

    internal static void Measure_AddBasicPosition(int document) { MeasureStart(document, "MEASURE_AddBasicPosition"); }
    internal static void Measure_AddBasicDistance(int document) { MeasureStart(document, "MEASURE_AddBasicDistance"); }
    internal static void Measure_AddBasicAngle(int document) { MeasureStart(document, "MEASURE_AddBasicAngle"); }
    internal static void Measure_AddSingle(int document) { MeasureStart(document, "MEASURE_AddSingle"); }
    internal static void Measure_AddDistance(int document) { MeasureStart(document, "MEASURE_AddDistance"); }
    internal static void Measure_AddDistancePointToMultiPoint(int document) { MeasureStart(document, "MEASURE_AddDistancePointToMultiPoint"); }
    internal static void Measure_AddDistancePointToPointByCustomLineAxis(int document) { MeasureStart(document, "MEASURE_AddDistancePointToPointByCustomLineAxis"); }
    internal static void Measure_AddDistanceParallelPlane(int document) { MeasureStart(document, "MEASURE_AddDistanceParallelPlane"); }
    internal static void Measure_AddDistanceMinimum(int document) { MeasureStart(document, "MEASURE_AddDistanceMinimum"); }
    internal static void Measure_AddDistanceBOPOrCOP(int document, bool bop) { MeasureStart(document, bop ? "MEASURE_AddDistanceBOP" : "MEASURE_AddDistanceCOP"); }
    internal static void Measure_AddDistanceAxialDirectionXYZ(int document) { MeasureStart(document, "MEASURE_AddDistanceAxialDirectionXYZ"); }
    internal static void Measure_AddDistanceAxialDirectionX(int document) { MeasureStart(document, "MEASURE_AddDistanceAxialDirectionX"); }
    internal static void Measure_AddDistanceAxialDirectionY(int document) { MeasureStart(document, "MEASURE_AddDistanceAxialDirectionY"); }
    internal static void Measure_AddDistanceAxialDirectionZ(int document) { MeasureStart(document, "MEASURE_AddDistanceAxialDirectionZ"); }
    internal static void Measure_AddDistanceContinuous(int document) { MeasureStart(document, "MEASURE_AddDistanceContinuous"); }
    internal static void Measure_AddDistanceContinuousAxialDirectionX(int document) { MeasureStart(document, "MEASURE_AddDistanceContinuousAxialDirectionX"); }
    internal static void Measure_AddDistanceContinuousAxialDirectionY(int document) { MeasureStart(document, "MEASURE_AddDistanceContinuousAxialDirectionY"); }
    internal static void Measure_AddDistanceContinuousAxialDirectionZ(int document) { MeasureStart(document, "MEASURE_AddDistanceContinuousAxialDirectionZ"); }
    internal static void Measure_AddArea(int document) { MeasureStart(document, "MEASURE_AddArea"); }
    internal static void Measure_AddAngle(int document) { MeasureStart(document, "MEASURE_AddAngle"); }
    internal static void Measure_AddIntersectionOfLineAndPlane(int document, bool repeatPickSurface) { MeasureStart(document, "MEASURE_AddIntersectionOfLineAndPlane", repeatPickSurface); }
    internal static void Measure_AddCylinderCylinderAxisCrossPoint(int document) { MeasureStart(document, "MEASURE_AddCylinderCylinderAxisCrossPoint"); }
    internal static void Measure_AddBoundBox(int document, bool useOBB, bool useReferenceSurface, bool useUserAxis) { MeasureStart(document, "MEASURE_AddBoundBox", useOBB, useReferenceSurface, useUserAxis); }
    internal static void Measure_AddBoundBoxByPlane(int document) { MeasureStart(document, "MEASURE_AddBoundBoxByPlane"); }
    internal static void Measure_AddSphereCenterPosMeasure(int document) { MeasureStart(document, "MEASURE_AddSphereCenterPosMeasure"); }
    internal static void Measure_AddSphereRadiusPosMeasure(int document) { MeasureStart(document, "MEASURE_AddSphereRadiusPosMeasure"); }
    internal static void Measure_Add3PosCircleRadiusMeasure(int document) { MeasureStart(document, "MEASURE_Add3PosCircleRadiusMeasure"); }
    internal static void Measure_AddCylinderCircleRadiusMeasure(int document) { MeasureStart(document, "MEASURE_AddCylinderCircleRadiusMeasure"); }
    internal static void Measure_AddProjectedAreaByPickSurface(int document) { MeasureStart(document, "MEASURE_AddProjectedAreaByPickSurface"); }
    internal static void Measure_AddGeoISPlaneEdgeHeight(int document) { MeasureStart(document, "MEASURE_AddGeoISPlaneEdgeHeight"); }

    /// <summary>Adds a measure made from its arguments; its id, or -1 with no engine.</summary>
    private static unsafe int MeasureAdd(int document, int kind, params object[] source)
    {
        EngineState e = Engine(document);
        return e == null ? -1 : e.ReviewAdd(kind, null, source)->m_nID;
    }

    private static unsafe int[] ReviewCopy(int* nodes, int count)
    {
        int[] copy = new int[Math.Max(0, count)];
        for (int i = 0; i < copy.Length; i++) copy[i] = nodes[i];
        return copy;
    }

    internal static void Measure_AddCylinderCylinderAxisCrossPointOfNodes(int document, int node1, int node2) { if (node1 >= 0 && node2 >= 0) MeasureAdd(document, ReviewKindCrossPoint, node1, node2); }
    internal static int Measure_AddCustomCylinder2CylinderAxisCrossPoint(int document, int node1, int node2) { return node1 < 0 || node2 < 0 ? -1 : MeasureAdd(document, ReviewKindCrossPoint, node1, node2); }

    internal static unsafe int Measure_AddCustomMinimumDistanceNodeToNode(int document, int* nodes1, int count1, int* nodes2, int count2)
    {
        return count1 <= 0 || count2 <= 0 ? -1 : MeasureAdd(document, ReviewKindMinimumDistance, ReviewCopy(nodes1, count1), ReviewCopy(nodes2, count2));
    }

    internal static unsafe int Measure_AddCustomBoundBox(int document, int* nodes, int count, bool useOBB)
    {
        return count <= 0 ? -1 : MeasureAdd(document, ReviewKindBoundBox, ReviewCopy(nodes, count), useOBB);
    }

    /// <summary>Projected area along axis 0 (X), 1 (Y) or 2 (Z); -1 for another axis.</summary>
    internal static int Measure_AddProjectedArea(int document, int axis) { return axis < 0 || axis > 2 ? -1 : MeasureAdd(document, ReviewKindProjectedArea, axis); }

    internal static void Measure_SetProjectedAreaLabel(int document, bool projectedArea, bool outerArea, bool innerArea)
    {
        EngineSet(document, "MEASURE_ProjectedAreaLabel", projectedArea);
        EngineSet(document, "MEASURE_OuterAreaLabel", outerArea);
        EngineSet(document, "MEASURE_InnerAreaLabel", innerArea);
    }

    internal static bool Measure_GetProjectedAreaLabel(int document) { return EngineGet(document, "MEASURE_ProjectedAreaLabel", true); }
    internal static bool Measure_GetInnerAreaLabel(int document) { return EngineGet(document, "MEASURE_InnerAreaLabel", true); }
    internal static bool Measure_GetOuterAreaLabel(int document) { return EngineGet(document, "MEASURE_OuterAreaLabel", true); }
}
