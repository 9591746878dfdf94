/*
 * Exposes the native viewer's review notes, placed symbols, clash tests, mesh edits, text
 * drawings, geometry utilities and avatar paths as public methods of the partial JalreRex class.
 * Each method forwards to Module1 with the control's csmCrThis pointer, sometimes plus a fixed
 * offset. Review methods find SCRMCAD3D_REVIEW records by id or by walking the review list by
 * position, then read or write their fields in place. Clash methods fetch the session from
 * csmCrThis + 24 and check the test id with HasClashTest before touching a test. Many mutating
 * calls sit between VIEW_EnableRender(false) and VIEW_EnableRender(true), and several mesh and
 * geometry calls do nothing or return -1 unless LICENSE_IsAuthManagerProduct is true.
 */
using System;
using System.Runtime.InteropServices;

namespace JalreRexNETInterop
{
    public unsafe partial class JalreRex : IDisposable
    {
        #region public function


        /// <summary>
        /// Deletes review notes whose flag equals the argument and whose type is 1, 2, 3 or 65;
        /// notes of any other type are kept. Rendering is switched off for the loop and back on
        /// once at the end, so the view updates once after the batch.
        /// </summary>
        public void REVIEW_NOTE_Clear(int flag)
        {
            VIEW_EnableRender(false);
            // Walks positions from the last one down to 0. If DeleteReview compacts the list, a
            // deletion at position i only moves entries above i, which have already been visited,
            // so no entry is skipped.
            for (int i = Module1.GetReviewCount(controlPointer->csmCrThis) - 1; i >= 0; i--)
            {
                int reviewId = Module1.GetReviewId(controlPointer->csmCrThis, i);
                // The position is first turned into an id, because GetReview and GetReviewFlag
                // look records up by id, not by position.
                SCRMCAD3D_REVIEW* r = Module1.GetReview(controlPointer->csmCrThis, reviewId);
                if (r != null && Module1.GetReviewFlag(controlPointer->csmCrThis, reviewId) == flag)
                {
                    switch (r->type)
                    {
                        case 1:
                        case 3:
                        case 2:
                        case 65:

                            // Deletion goes through csmCrThis + 0x1190, while lookups use
                            // csmCrThis itself; the two addresses are not interchangeable here.
                            Module1.DeleteReview(controlPointer->csmCrThis + 0x1190, reviewId);
                            break;

                    }
                }
            }
            VIEW_EnableRender(true);
        }
        /// <summary>
        /// Same loop as the flag overload, but with no flag test: every note of type 1, 2, 3 or 65
        /// is deleted.
        /// </summary>
        public void REVIEW_NOTE_Clear()
        {
            VIEW_EnableRender(false);
            for (int i = Module1.GetReviewCount(controlPointer->csmCrThis) - 1; i >= 0; i--)
            {
                int reviewId = Module1.GetReviewId(controlPointer->csmCrThis, i);
                SCRMCAD3D_REVIEW* r = Module1.GetReview(controlPointer->csmCrThis, reviewId);
                if (r != null)
                {
                    switch (r->type)
                    {
                        case 1:
                        case 3:
                        case 2:
                        case 65:

                            Module1.DeleteReview(controlPointer->csmCrThis + 0x1190, reviewId);
                            break;

                    }
                }
            }
            VIEW_EnableRender(true);
        }

        /// <summary>
        /// An id that GetReview cannot find is ignored, and nothing is redrawn in that case.
        /// </summary>
        public void REVIEW_NOTE_Delete(int id)
        {
            if (Module1.GetReview(controlPointer->csmCrThis, id) != null)
            {
                Module1.DeleteReview(controlPointer->csmCrThis + 0x1190, id);
                // Turns rendering on so the removal shows; this method never turns it off first.
                VIEW_EnableRender(true);
            }
        }

        /// <summary>
        /// Writes isDisplay straight into the native record; an unknown id is ignored and nothing
        /// is redrawn.
        /// </summary>
        public void REVIEW_NOTE_Show(int id, [MarshalAs(UnmanagedType.U1)] bool visible)
        {
            SCRMCAD3D_REVIEW* r = Module1.GetReview(controlPointer->csmCrThis, id);
            if (r != null)
            {
                r->isDisplay = visible;
                VIEW_EnableRender(true);
            }
        }

        /// <summary>
        /// Writes isSelection straight into the native record; an unknown id is ignored.
        /// </summary>
        public void REVIEW_NOTE_Select(int id, [MarshalAs(UnmanagedType.U1)] bool selection)
        {
            SCRMCAD3D_REVIEW* r = Module1.GetReview(controlPointer->csmCrThis, id);
            if (r != null)
            {
                r->isSelection = selection;
                VIEW_EnableRender(true);
            }
        }

        /// <summary>
        /// Stores the height in this one note's record and redraws with RedrawView rather than
        /// VIEW_EnableRender.
        /// </summary>
        public void REVIEW_NOTE_Style_SetNoteTextObjectHeight(int id, float height)
        {
            SCRMCAD3D_REVIEW* r = Module1.GetReview(controlPointer->csmCrThis, id);
            if (r != null)
            {
                r->textHeight = height;

                Module1.RedrawView(controlPointer);
            }
        }

        /// <summary>
        /// This overload takes no id and sets a control-wide note text height through
        /// SetNoteTextHeight, leaving the heights already stored in existing note records
        /// unchanged; it triggers no redraw.
        /// </summary>
        public void REVIEW_NOTE_Style_SetNoteTextObjectHeight(float height)
        {
            Module1.SetNoteTextHeight(controlPointer->csmCrThis, height);
        }

        /// <summary>
        /// Returns 0 for an unknown id, so the result cannot tell a missing note from one whose
        /// height is really 0.
        /// </summary>
        public float REVIEW_NOTE_Style_GetNoteTextObjectHeight(int id)
        {
            SCRMCAD3D_REVIEW* r = Module1.GetReview(controlPointer->csmCrThis, id);
            if (r == null)
                return 0;

            return r->textHeight;
        }

        /// <summary>
        /// Reads the control-wide height set by the id-less setter, not any single note's value.
        /// </summary>
        public float REVIEW_NOTE_Style_GetNoteTextObjectHeight()
        {
            return Module1.GetNoteTextHeight(controlPointer->csmCrThis);
        }

        /// <summary>
        /// Sets the control-wide note font size; no redraw is triggered.
        /// </summary>
        public void REVIEW_NOTE_Style_SetNoteTextObjectFontSize(int size)
        {

            Module1.SetNoteFontSize(controlPointer->csmCrThis, size);
        }

        /// <summary>
        /// Returns the size as a float, although the setter takes an int.
        /// </summary>
        public float REVIEW_NOTE_Style_GetNoteTextObjectFontSize()
        {
           return Module1.GetNoteFontSize(controlPointer->csmCrThis);
        }
        /// <summary>
        /// Passes the id straight through, with no GetReview check like Show and Select have.
        /// </summary>
        public void REVIEW_NOTE_SetDepthTest(int id, [MarshalAs(UnmanagedType.U1)] bool enable)
        {
            Module1.SetReviewDepthTest(controlPointer->csmCrThis, id, enable);
        }

        /// <summary>
        /// Resets the note's text transform through the csmCrThis + 0x1190 store, then redraws.
        /// </summary>
        public void REVIEW_NOTE_ResetTransformText(int id)
        {
            Module1.ResetReviewTextTransform(controlPointer->csmCrThis + 0x1190, id, true, true);
            Module1.RedrawView(controlPointer);
        }

        /// <summary>
        /// Translation is set before rotation, both through setter calls on the csmCrThis + 0x1190
        /// store, unlike TranslateTextObject, which adds deltas to the record fields.
        /// </summary>
        public void REVIEW_NOTE_SetTransformText(int id, float translateX, float translateY, float rotate)
        {
            Module1.SetReviewTextTranslation(controlPointer->csmCrThis + 0x1190, id, translateX, translateY);
            Module1.SetReviewTextRotation(controlPointer->csmCrThis + 0x1190, id, rotate);
            Module1.RedrawView(controlPointer);

        }

        /// <summary>
        /// Finds the note by comparing ids position by position and stops at the first match. It
        /// returns true only for a TEXT note, after adding the deltas to its translation: (1, 2, 0)
        /// moved by (0.5, 0, 0) becomes (1.5, 2, 0). No redraw is triggered.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool REVIEW_NOTE_TranslateTextObject(int id, float dx, float dy, float dz)
        {
            int count = Module1.GetReviewCount(controlPointer->csmCrThis);
            for (int i = 0; i < count; i++)
            {
                int reviewId = Module1.GetReviewId(controlPointer->csmCrThis, i);
               
                if (reviewId == id)
                {
                    SCRMCAD3D_REVIEW* pNote = Module1.GetReview(controlPointer->csmCrThis, reviewId);
                    // If the id matches but the record is null, the loop keeps scanning and ends
                    // with false.
                    if (pNote != null)
                    {
                        // A note of any other type is left unchanged and reported as false.
                        if (pNote->type != (int)SCRMCAD3D_REVIEW.Type.TEXT)
                            return false;
                        pNote->translateX += dx;
                        pNote->translateY += dy;
                        pNote->translateZ += dz;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Clears every symbol in the store at csmCrThis + 883528, with rendering paused so the
        /// view updates once.
        /// </summary>
        public void REVIEW_SYMBOL_Clear()
        {
            VIEW_EnableRender(false);
            Module1.ClearSymbols(controlPointer->csmCrThis + 883528);
            VIEW_EnableRender(true);
        }

        /// <summary>
        /// Counted from the symbol store at csmCrThis + 883528, not from the type-66 review records
        /// that REVIEW_SYMBOL_GetPlacedCount walks.
        /// </summary>
        public int REVIEW_SYMBOL_Count()
        {
            return Module1.GetSymbolCount(controlPointer->csmCrThis + 883528);
        }

        /// <summary>
        /// Reads the scale used for symbols being created, which is separate from the
        /// selected-symbol scale below.
        /// </summary>
        public float REVIEW_SYMBOL_GetCreatingScale()
        {
            return Module1.GetSymbolCreatingScale(controlPointer->csmCrThis);
        }

        public void REVIEW_SYMBOL_SetCreatingScale(float scale)
        {
            Module1.SetSymbolCreatingScale(controlPointer->csmCrThis, scale);
        }

        /// <summary>
        /// Takes no arguments and acts on the symbol currently being created.
        /// </summary>
        public void REVIEW_SYMBOL_CreatingFlip()
        {
            Module1.FlipCreatingSymbol(controlPointer->csmCrThis);
        }

        /// <summary>
        /// Reads the scale of the selected symbol, as opposed to the creating scale above.
        /// </summary>
        public float REVIEW_SYMBOL_GetSelectedScale()
        {
            return Module1.GetSymbolSelectedScale(controlPointer->csmCrThis);
        }

        public void REVIEW_SYMBOL_SetSelectedScale(float scale)
        {
            Module1.SetSymbolSelectedScale(controlPointer->csmCrThis, scale);
        }

        /// <summary>
        /// Placed symbols are review records of type 66, and this counts them over the whole review
        /// list. For records of types [1, 66, 3, 66] it returns 2.
        /// </summary>
        public int REVIEW_SYMBOL_GetPlacedCount()
        {
            int placedCount = 0;
            int count = Module1.GetReviewCount(controlPointer->csmCrThis);
            for (int i = 0; i < count; i++)
            {
                int reviewId = Module1.GetReviewId(controlPointer->csmCrThis, i);
                SCRMCAD3D_REVIEW* r = Module1.GetReview(controlPointer->csmCrThis, reviewId);
                if (r != null && r->type == 66)
                    placedCount++;
            }
            return placedCount;
        }

        /// <summary>
        /// placedIndex is a zero-based rank among type-66 records in list order, not a review id.
        /// placed starts at -1 and rises on each match, so with types [1, 66, 3, 66] index 1 picks
        /// position 3. A negative or too large index returns false. Deltas are added to the record
        /// and no redraw is triggered.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool REVIEW_SYMBOL_TranslatePlaced(int placedIndex, float dx, float dy, float dz)
        {
            int placed = -1;
            int count = Module1.GetReviewCount(controlPointer->csmCrThis);
            for (int i = 0; i < count; i++)
            {
                int reviewId = Module1.GetReviewId(controlPointer->csmCrThis, i);
                SCRMCAD3D_REVIEW* r = Module1.GetReview(controlPointer->csmCrThis, reviewId);
                if (r != null && r->type == 66)
                {
                    placed++;
                    if (placed == placedIndex)
                    {
                        r->translateX += dx;
                        r->translateY += dy;
                        r->translateZ += dz;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same rank rule as REVIEW_SYMBOL_TranslatePlaced and copies the native name into
        /// a managed string. Both an out-of-range index and a null name give "", so callers cannot
        /// tell them apart.
        /// </summary>
        public string REVIEW_SYMBOL_GetPlacedName(int placedIndex)
        {
            int placed = -1;
            int count = Module1.GetReviewCount(controlPointer->csmCrThis);
            for (int i = 0; i < count; i++)
            {
                int reviewId = Module1.GetReviewId(controlPointer->csmCrThis, i);
                SCRMCAD3D_REVIEW* r = Module1.GetReview(controlPointer->csmCrThis, reviewId);
                if (r != null && r->type == 66)
                {
                    placed++;
                    if (placed == placedIndex)
                    {
                        if (r->name == null)
                            return "";
                        return new string(r->name);
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Uses the same rank rule and writes isDisplay into the record; unlike REVIEW_NOTE_Show,
        /// it does not re-enable rendering.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool REVIEW_SYMBOL_SetPlacedVisible(int placedIndex, [MarshalAs(UnmanagedType.U1)] bool visible)
        {
            int placed = -1;
            int count = Module1.GetReviewCount(controlPointer->csmCrThis);
            for (int i = 0; i < count; i++)
            {
                int reviewId = Module1.GetReviewId(controlPointer->csmCrThis, i);
                SCRMCAD3D_REVIEW* r = Module1.GetReview(controlPointer->csmCrThis, reviewId);
                if (r != null && r->type == 66)
                {
                    placed++;
                    if (placed == placedIndex)
                    {
                        r->isDisplay = visible;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false both for a hidden symbol and for an index with no matching type-66 record.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool REVIEW_SYMBOL_GetPlacedVisible(int placedIndex)
        {
            int placed = -1;
            int count = Module1.GetReviewCount(controlPointer->csmCrThis);
            for (int i = 0; i < count; i++)
            {
                int reviewId = Module1.GetReviewId(controlPointer->csmCrThis, i);
                SCRMCAD3D_REVIEW* r = Module1.GetReview(controlPointer->csmCrThis, reviewId);
                if (r != null && r->type == 66)
                {
                    placed++;
                    if (placed == placedIndex)
                        return r->isDisplay;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns -1 when unlicensed or when no session is found; otherwise returns whatever
        /// AddClashTest returns. InitClashSessionIO runs on every call, using the control's
        /// clashSessionIO field and csmCrThis + 24, before the session is fetched. The other CLASH
        /// methods only fetch the session and skip their work when it is null.
        /// </summary>
        public int CLASH_Add()
        {
            if (!LICENSE_IsAuthManagerProduct())
                return -1;

            JalreRexCtrl* ctrl = controlPointer;
            Module1.InitClashSessionIO(&ctrl->clashSessionIO, ctrl->csmCrThis + 24);
            CFLClashSession* session = Module1.GetClashSession(controlPointer->csmCrThis + 24);
            if (session == null)
                return -1;

            return Module1.AddClashTest(session);
        }

        /// <summary>
        /// Nothing happens without a session or with an unknown id. testKind 3 is mapped to 2
        /// before the cast, so kinds 2 and 3 both give CtType 2, and other values pass unchanged.
        /// The range, clearance and tolerance values are written even when their use flags are
        /// false. The fourth SetClashTestType flag is always true, and the test state is set to
        /// false last.
        /// </summary>
        public void CLASH_SetTestType(int id, int testKind, [MarshalAs(UnmanagedType.U1)] bool useRangeValue, float rangeValue, [MarshalAs(UnmanagedType.U1)] bool useClearance, float clearanceValue, [MarshalAs(UnmanagedType.U1)] bool usePenetrationTolerance, float penetrationTolerance, [MarshalAs(UnmanagedType.U1)] bool visibleOnly, int bottomLevel, [MarshalAs(UnmanagedType.U1)] bool checkAssemblyUnitA, [MarshalAs(UnmanagedType.U1)] bool checkAssemblyUnitB)
        {
            CFLClashSession* session = Module1.GetClashSession(controlPointer->csmCrThis + 24);
            if (session != null && Module1.HasClashTest(session, id))
            {
                CFLClashTest* test = Module1.GetClashTest(session, id);
                int type = testKind;
                if (testKind == 3)
                    type = 2;

                Module1.SetClashTestType(test, (CFLClashTest.CtType)type, useRangeValue, useClearance, true, usePenetrationTolerance, visibleOnly);
                Module1.SetClashRangeValue(test, rangeValue);
                Module1.SetClashClearanceValue(test, clearanceValue);
                Module1.SetClashPenetrationTolerance(test, penetrationTolerance);
                Module1.SetClashBottomLevel(test, bottomLevel);
                Module1.SetClashCheckAssemblyUnitA(test, checkAssemblyUnitA);
                Module1.SetClashCheckAssemblyUnitB(test, checkAssemblyUnitB);
                Module1.SetClashTestState(test, false);
            }
        }

        /// <summary>
        /// Clears only the IO structure held in the control; CLASH_Clear empties the session
        /// itself.
        /// </summary>
        public void CLASH_ClearSessionIO()
        {
            Module1.ClearClashSessionIO(&controlPointer->clashSessionIO);
        }

        public void CLASH_Clear()
        {
            CFLClashSession* session = Module1.GetClashSession(controlPointer->csmCrThis + 24);
            if (session != null)
                Module1.ClearClashSession(session);
        }

        /// <summary>
        /// When resultOnly is false, the whole test is deleted and subId is ignored. When
        /// resultOnly is true, subId -1 deletes all results of the test, and any other subId
        /// deletes only that sub result.
        /// </summary>
        public void CLASH_Delete(int id, int subId, [MarshalAs(UnmanagedType.U1)] bool resultOnly)
        {
            CFLClashSession* session = Module1.GetClashSession(controlPointer->csmCrThis + 24);
            if (session != null && Module1.HasClashTest(session, id))
            {
                if (!resultOnly)
                    Module1.DeleteClashTest(session, id);
                else if (subId == -1)
                    Module1.DeleteClashTestResult(session, id);
                else
                    Module1.DeleteClashSubResult(session, id, subId);
            }
        }

        /// <summary>
        /// Returns 0 when no session exists yet.
        /// </summary>
        public int CLASH_GetTaskCount()
        {
            CFLClashSession* session = Module1.GetClashSession(controlPointer->csmCrThis + 24);
            if (session == null)
                return 0;

            return Module1.GetClashTestCount(session);
        }

        /// <summary>
        /// Returns the number of sub results in the test's result. It returns 0 when there is no
        /// session, the id is unknown, or the test has no result yet.
        /// </summary>
        public int CLASH_GetTaskSubCount(int id)
        {
            CFLClashSession* session = Module1.GetClashSession(controlPointer->csmCrThis + 24);
            if (session == null)
                return 0;
            if (!Module1.HasClashTest(session, id))
                return 0;

            Module1.GetClashTest(session, id);
            CFLClashTestResult* result = Module1.GetClashTestResult(session, id);
            if (result == null)
                return 0;

            return Module1.GetClashSubResultCount(result);
        }

        /// <summary>
        /// subId -1 counts items over the whole result; any other subId counts items of that sub
        /// result only. When the count is 0, the result points are hidden and rendering is turned
        /// on, so asking about an empty result also clears the markers from the view.
        /// </summary>
        public int CLASH_GetResultCount(int id, int subId)
        {
            CFLClashSession* session = Module1.GetClashSession(controlPointer->csmCrThis + 24);
            if (session == null)
                return 0;
            if (!Module1.HasClashTest(session, id))
                return 0;

            Module1.GetClashTest(session, id);
            CFLClashTestResult* result = Module1.GetClashTestResult(session, id);
            int count = 0;
            if (result != null)
            {
                if (subId == -1)
                    count = Module1.GetClashResultItemCount(result);
                else
                    count = Module1.GetClashResultItemCount(Module1.GetClashSubResult(result, subId));
            }

            if (count == 0)
            {
                Module1.ShowClashResultPoints(controlPointer->csmCrThis, false, 0, 0);
                VIEW_EnableRender(true);
            }
            return count;
        }

        /// <summary>
        /// Reads the isClashInProgress flag stored in the control struct rather than calling into
        /// Module1.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CLASH_GetProgress()
        {
            return controlPointer->isClashInProgress;
        }

        /// <summary>
        /// When addAfterClear is true, the existing translations are cleared first, so this one
        /// replaces them; when false, it is appended. A test holding two translations holds one
        /// after a call with true, and three after a call with false.
        /// </summary>
        public void CLASH_AddTranslation(int id, float x, float y, float z, [MarshalAs(UnmanagedType.U1)] bool addAfterClear)
        {
            CFLClashSession* session = Module1.GetClashSession(controlPointer->csmCrThis + 24);
            if (session != null && Module1.HasClashTest(session, id))
            {
                CFLClashTest* test = Module1.GetClashTest(session, id);
                if (addAfterClear)
                    Module1.ClearClashTranslation(test);
                Module1.AddClashTranslation(test, x, y, z);
            }
        }

        public void CLASH_ClearTranslation(int id)
        {
            CFLClashSession* session = Module1.GetClashSession(controlPointer->csmCrThis + 24);
            if (session != null && Module1.HasClashTest(session, id))
                Module1.ClearClashTranslation(Module1.GetClashTest(session, id));
        }

        /// <summary>
        /// dest 0 adds to group A and any other value adds to group B. Each entry of index is
        /// resolved through GetNode to its node, which is passed on as a BstEntity pointer; an
        /// empty array adds nothing.
        /// </summary>
        public void CLASH_AddGroup(int id, int dest, int[] index)
        {
            CFLClashSession* session = Module1.GetClashSession(controlPointer->csmCrThis + 24);
            if (session != null && Module1.HasClashTest(session, id))
            {
                CFLClashTest* test = Module1.GetClashTest(session, id);
                for (int i = 0; i < index.Length; i++)
                {
                    BstNode* node = Module1.GetNode(controlPointer, index[i])->node;
                    if (dest == 0)
                        Module1.AddClashGroupA(test, (BstEntity*)node);
                    else
                        Module1.AddClashGroupB(test, (BstEntity*)node);
                }
            }
        }

        /// <summary>
        /// Uses the same rule: dest 0 clears group A and any other value clears group B.
        /// </summary>
        public void CLASH_ClearGroup(int id, int dest)
        {
            CFLClashSession* session = Module1.GetClashSession(controlPointer->csmCrThis + 24);
            if (session != null && Module1.HasClashTest(session, id))
            {
                CFLClashTest* test = Module1.GetClashTest(session, id);
                if (dest == 0)
                    Module1.ClearClashGroupA(test);
                else
                    Module1.ClearClashGroupB(test);
            }
        }

        /// <summary>
        /// Hides the result points but, unlike CLASH_GetResultCount, does not turn rendering on
        /// afterwards.
        /// </summary>
        public void CLASH_ClearResultPoints()
        {
            Module1.ShowClashResultPoints(controlPointer->csmCrThis, false, 0, 0);
        }

        /// <summary>
        /// MergeShape takes the target index before the source, the reverse of this method's
        /// parameters. Cursor, auto refresh and node-tree updates are changed before the merge and
        /// restored in reverse order afterwards. The tree is rebuilt while updates are still off.
        /// Returns -1 when unlicensed.
        /// </summary>
        public int MESH_MergeShape(int sourceIndex, int targetIndex)
        {
            if (!LICENSE_IsAuthManagerProduct())
                return -1;

            Module1.SetCursorVisible(controlPointer, true);
            Module1.SetAutoRefresh(controlPointer, false);
            Module1.EnableNodeTreeUpdate(controlPointer, false);
            int result = Module1.MergeShape(controlPointer->csmCrThis, targetIndex, sourceIndex);
            Module1.RebuildNodeTree(controlPointer, false);
            Module1.EnableNodeTreeUpdate(controlPointer, true);
            Module1.SetAutoRefresh(controlPointer, true);
            Module1.SetCursorVisible(controlPointer, false);
            return result;
        }

        /// <summary>
        /// Acts on whatever the native side has current, with no indices, then reports the tree
        /// change through MESH_NodeTreeChanging(false, -1, -1, false). The move, simplify and cut
        /// methods below follow the same pattern.
        /// </summary>
        public void MESH_MergeBody()
        {
            if (LICENSE_IsAuthManagerProduct())
            {
                Module1.MergeBody(controlPointer->csmCrThis);
                MESH_NodeTreeChanging(false, -1, -1, false);
            }
        }

        /// <summary>
        /// MergeBodyCustom takes the destination before the source. Unlike MESH_MergeBody, this
        /// does not call MESH_NodeTreeChanging afterwards.
        /// </summary>
        public void MESH_MergeBodyCustom(int fromBodyIndex, int toBodyIndex)
        {
            if (LICENSE_IsAuthManagerProduct())
                Module1.MergeBodyCustom(controlPointer->csmCrThis, toBodyIndex, fromBodyIndex);
        }

        public void MESH_MoveVertex()
        {
            if (LICENSE_IsAuthManagerProduct())
            {
                Module1.MoveVertex(controlPointer->csmCrThis);
                MESH_NodeTreeChanging(false, -1, -1, false);
            }
        }

        public void MESH_MoveVertexToLineProjection()
        {
            if (LICENSE_IsAuthManagerProduct())
            {
                Module1.MoveVertexToLineProjection(controlPointer->csmCrThis);
                MESH_NodeTreeChanging(false, -1, -1, false);
            }
        }

        public void MESH_MoveVertexToSurfaceProjection()
        {
            if (LICENSE_IsAuthManagerProduct())
            {
                Module1.MoveVertexToSurfaceProjection(controlPointer->csmCrThis);
                MESH_NodeTreeChanging(false, -1, -1, false);
            }
        }

        public void MESH_MoveVertexToLineProjectionWithBaseSurface()
        {
            if (LICENSE_IsAuthManagerProduct())
            {
                Module1.MoveVertexToLineProjectionWithBaseSurface(controlPointer->csmCrThis);
                MESH_NodeTreeChanging(false, -1, -1, false);
            }
        }

        /// <summary>
        /// removeHole is passed through to SimplifyMesh unchanged.
        /// </summary>
        public void MESH_SimplifyMesh([MarshalAs(UnmanagedType.U1)] bool removeHole)
        {
            if (LICENSE_IsAuthManagerProduct())
            {
                Module1.SimplifyMesh(controlPointer->csmCrThis, removeHole);
                MESH_NodeTreeChanging(false, -1, -1, false);
            }
        }

        /// <summary>
        /// This overload always passes true for removeHole.
        /// </summary>
        public void MESH_SimplifyMesh()
        {
            if (LICENSE_IsAuthManagerProduct())
            {
                Module1.SimplifyMesh(controlPointer->csmCrThis, true);
                MESH_NodeTreeChanging(false, -1, -1, false);
            }
        }

        public void MESH_CutSurfaceWithBaseSurface()
        {
            if (LICENSE_IsAuthManagerProduct())
            {
                Module1.CutSurfaceWithBaseSurface(controlPointer->csmCrThis);
                MESH_NodeTreeChanging(false, -1, -1, false);
            }
        }

        /// <summary>
        /// The body indices are passed in the given order, and no MESH_NodeTreeChanging call
        /// follows, unlike MESH_CutSurfaceWithBaseSurface.
        /// </summary>
        public void MESH_CutSurfaceWithBaseSurfaceCustom(int bodyIndex1, int bodyIndex2)
        {
            if (LICENSE_IsAuthManagerProduct())
                Module1.CutSurfaceWithBaseSurfaceCustom(controlPointer->csmCrThis, bodyIndex1, bodyIndex2);
        }

        /// <summary>
        /// Rebuilds and updates the model data first, then resets and rebuilds the mesh cache at
        /// csmCrThis + 1404796, then rebuilds the node tree. Because the reset comes before the
        /// build, the cache is refilled from the updated model rather than from stale entries.
        /// rebuildTreeData is passed only to RebuildNodeTree.
        /// </summary>
        public void MESH_RebuildData([MarshalAs(UnmanagedType.U1)] bool rebuildTreeData)
        {
            Module1.RebuildModelData(controlPointer->csmCrThis, true);
            Module1.UpdateModelData(controlPointer->csmCrThis, true, true, true);
            Module1.ResetMeshCache(controlPointer->csmCrThis + 1404796);
            Module1.BuildMeshCache(controlPointer->csmCrThis + 1404796);
            Module1.RebuildNodeTree(controlPointer, rebuildTreeData);
            VIEW_EnableRender(true);
        }

        /// <summary>
        /// Runs the same sequence as the overload above, with false for RebuildNodeTree.
        /// </summary>
        public void MESH_RebuildData()
        {
            Module1.RebuildModelData(controlPointer->csmCrThis, true);
            Module1.UpdateModelData(controlPointer->csmCrThis, true, true, true);
            Module1.ResetMeshCache(controlPointer->csmCrThis + 1404796);
            Module1.BuildMeshCache(controlPointer->csmCrThis + 1404796);
            Module1.RebuildNodeTree(controlPointer, false);
            VIEW_EnableRender(true);
        }

        /// <summary>
        /// Returns -1 when unlicensed; otherwise reads from csmCrThis + 24, the same address the
        /// clash methods use for the session.
        /// </summary>
        public int MESH_GetMaxId()
        {
            if (!LICENSE_IsAuthManagerProduct())
                return -1;

            return Module1.GetMaxMeshId(controlPointer->csmCrThis + 24);
        }

        /// <summary>
        /// Text drawings live in the store at csmCrThis + 1404856. These four methods pass the id
        /// through with no existence check and no render toggling.
        /// </summary>
        public void TEXT_DRAWING_Show(int id, [MarshalAs(UnmanagedType.U1)] bool visible)
        {
            Module1.ShowTextDrawing(controlPointer->csmCrThis + 1404856, id, visible);
        }

        public void TEXT_DRAWING_Delete(int id)
        {
            Module1.DeleteTextDrawing(controlPointer->csmCrThis + 1404856, id);
        }

        public void TEXT_DRAWING_Clear()
        {
            Module1.ClearTextDrawings(controlPointer->csmCrThis + 1404856);
        }

        public void TEXT_DRAWING_Select(int id)
        {
            Module1.SelectTextDrawing(controlPointer->csmCrThis + 1404856, id);
        }

        /// <summary>
        /// The six flags choose ray directions along the plus and minus axes, and offset is passed
        /// unchanged. Nothing happens when unlicensed.
        /// </summary>
        public void GEOUTIL_AddGeoUtilPartMinDistaneByRay([MarshalAs(UnmanagedType.U1)] bool xPlus, [MarshalAs(UnmanagedType.U1)] bool xMinus, [MarshalAs(UnmanagedType.U1)] bool yPlus, [MarshalAs(UnmanagedType.U1)] bool yMinus, [MarshalAs(UnmanagedType.U1)] bool zPlus, [MarshalAs(UnmanagedType.U1)] bool zMinus, float offset)
        {
            if (LICENSE_IsAuthManagerProduct())
                Module1.AddPartMinDistanceByRay(controlPointer->csmCrThis, xPlus, xMinus, yPlus, yMinus, zPlus, zMinus, offset);
        }

        /// <summary>
        /// index -1 selects the Module1 overload that takes no index; any other value is passed on
        /// as the pick item index.
        /// </summary>
        public void GEOUTIL_ShowOsnapByPickItem(int index, [MarshalAs(UnmanagedType.U1)] bool surface, [MarshalAs(UnmanagedType.U1)] bool vertex, [MarshalAs(UnmanagedType.U1)] bool midVertex, [MarshalAs(UnmanagedType.U1)] bool line, [MarshalAs(UnmanagedType.U1)] bool circle)
        {
            if (LICENSE_IsAuthManagerProduct())
            {
                if (index == -1)
                    Module1.ShowOsnapByPickItem(controlPointer->csmCrThis, surface, vertex, midVertex, line, circle);
                else
                    Module1.ShowOsnapByPickItem(controlPointer->csmCrThis, index, surface, vertex, midVertex, line, circle);
            }
        }

        /// <summary>
        /// Copies both managed arrays into buffers from Module1.Allocate, calls the native distance
        /// function with the buffers and their lengths, then frees both buffers, so the native side
        /// holds them only for the duration of the call. Three indices need 3 * 4 = 12 bytes.
        /// Returns -1 when unlicensed.
        /// </summary>
        public float GEOUTIL_GetShortestDistanceByPartToPart(int[] index1, int[] index2)
        {
            if (!LICENSE_IsAuthManagerProduct())
                return -1;

            int* buffer1 = (int*)Module1.Allocate((uint)(index1.Length * sizeof(int)));
            int* buffer2 = (int*)Module1.Allocate((uint)(index2.Length * sizeof(int)));
            for (int i = 0; i < index1.Length; i++)
                buffer1[i] = index1[i];
            for (int i = 0; i < index2.Length; i++)
                buffer2[i] = index2[i];

            float distance = Module1.GetShortestDistanceByPartToPart(controlPointer->csmCrThis, buffer1, index1.Length, buffer2, index2.Length);
            if (buffer1 != null)
                Module1.Free(buffer1);
            if (buffer2 != null)
                Module1.Free(buffer2);
            return distance;
        }

        /// <summary>
        /// Nothing happens when unlicensed.
        /// </summary>
        public void GEOUTIL_AddGeoHiCurveCreateIntersectionPolyline()
        {
            if (LICENSE_IsAuthManagerProduct())
                Module1.CreateIntersectionPolyline(controlPointer->csmCrThis);
        }

        public int AVATARPATH_Count()
        {
            return Module1.GetAvatarPathCount(controlPointer->csmCrThis);
        }

        /// <summary>
        /// id -1 makes every path visible or hidden through SetAllAvatarPathsVisible and also
        /// writes isVisible on each path record. Any other id changes only that path. The paths at
        /// csmCrThis + 883608 are then updated, with rendering paused so the view updates once.
        /// </summary>
        public void AVATARPATH_SetVisiblePath(int id, [MarshalAs(UnmanagedType.U1)] bool visible)
        {
            VIEW_EnableRender(false);
            if (id == -1)
            {
                Module1.SetAllAvatarPathsVisible(controlPointer->csmCrThis, visible);
                int count = Module1.GetAvatarPathCount(controlPointer->csmCrThis);
                for (int i = 0; i < count; i++)
                    Module1.GetAvatarPathAt(controlPointer->csmCrThis, i)->isVisible = visible;
            }
            else
            {
                Module1.SetAvatarPathVisible(controlPointer->csmCrThis, id, visible);
            }
            Module1.UpdateAvatarPaths(controlPointer->csmCrThis + 883608);
            VIEW_EnableRender(true);
        }

        /// <summary>
        /// id -1 calls the overload without an id; any other id asks about that one path.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool AVATARPATH_GetVisiblePath(int id)
        {
            if (id == -1)
                return Module1.GetAvatarPathVisible(controlPointer->csmCrThis);

            return Module1.GetAvatarPathVisible(controlPointer->csmCrThis, id);
        }

        public void AVATARPATH_Clear()
        {
            Module1.ClearAvatarPaths(controlPointer->csmCrThis);
        }

        /// <summary>
        /// index -1 deletes the whole path id; any other index deletes only that position within
        /// it.
        /// </summary>
        public void AVATARPATH_Delete(int id, int index)
        {
            VIEW_EnableRender(false);
            if (index == -1)
                Module1.DeleteAvatarPath(controlPointer->csmCrThis, id);
            else
                Module1.DeleteAvatarPathPosition(controlPointer->csmCrThis, id, index);
            VIEW_EnableRender(true);
        }

        /// <summary>
        /// Removes each id with RemoveAvatarPath, a different call from the single overload, with
        /// rendering paused over the whole batch.
        /// </summary>
        public void AVATARPATH_Delete(int[] id)
        {
            VIEW_EnableRender(false);
            for (int i = 0; i < id.Length; i++)
                Module1.RemoveAvatarPath(controlPointer->csmCrThis, id[i]);
            VIEW_EnableRender(true);
        }

        public void AVATARPATH_Select(int id)
        {
            Module1.SelectAvatarPath(controlPointer->csmCrThis, id);
        }

        /// <summary>
        /// Reads positionCount from the record returned for the id.
        /// </summary>
        public int AVATARPATH_PositionCount(int id)
        {
            return Module1.GetAvatarPath(controlPointer->csmCrThis, id)->positionCount;
        }

        /// <summary>
        /// index and repeatMode are passed to AddAvatarPathPosition unchanged, with no render
        /// toggling.
        /// </summary>
        public void AVATARPATH_AddPosition(int index, [MarshalAs(UnmanagedType.U1)] bool repeatMode)
        {
            Module1.AddAvatarPathPosition(controlPointer->csmCrThis, index, repeatMode);
        }

        #endregion

    }
}
