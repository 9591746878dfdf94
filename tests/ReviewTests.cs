/*
 * Exercises the review, note, measure, text-drawing, comment and symbol calls of the JalreRex
 * wrapper through a Viewer, which exposes both the wrapper (Rex) and an engine (Engine) that can
 * add and find reviews and hand back their native SCRMCAD3D_REVIEW records. Each test opens its
 * own Viewer in a using block and seeds reviews through Add with a bare numeric kind. It then
 * drives one or more Rex calls and checks the outcome through Rex getters, engine values or fields
 * read straight off the native record returned by Data. The Theory rows fix which kind numbers,
 * flags and ids each call is expected to accept or ignore.
 */
using JalreRexNETInterop;
using Xunit;

namespace JalreRex.NET.Interop.Tests
{
    /// <summary>
    /// Marked unsafe because the helpers and several tests dereference pointers into native review
    /// records and into the control.
    /// </summary>
    public unsafe class ReviewTests
    {
        /// <summary>
        /// Creates a review of the given kind, and optionally a name, through the engine and
        /// returns the id stored in the new native record, so tests can pass it to the Rex calls.
        /// </summary>
        private static int Add(Viewer v, int kind, string name = null) { return v.Engine.ReviewAdd(kind, name)->m_nID; }
        /// <summary>
        /// Returns the native record of a review so tests can read flags such as isSelection and
        /// isDisplay, or write fields such as m_nFolderKind that later Rex calls then see.
        /// </summary>
        private static SCRMCAD3D_REVIEW* Data(Viewer v, int id) { return v.Engine.ReviewFind(id).Data; }

        [Fact]
        public void MeasureAddedFromNodesIsCountedAndCleared()
        {
            using (var v = new Viewer())
            {
                // The returned id is the new measure review, and the node array passed in is
                // expected to be its first Source entry, compared element by element.
                int id = v.Rex.MEASURE_AddCustomBoundBox(new[] { 4, 5, 6 }, true);
                Assert.Equal(new[] { 4, 5, 6 }, (int[])v.Engine.ReviewFind(id).Source[0]);
                Assert.Equal(1, v.Rex.MEASURE_GetCount());
                v.Rex.MEASURE_Clear();
                Assert.Equal(0, v.Rex.MEASURE_GetCount());
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DeletingAReviewRaisesDeletingThenDeleted(bool noteDelete)
        {
            using (var v = new Viewer())
            {
                // keep is added first, so once id is deleted the single remaining review sits at
                // index 0.
                int keep = Add(v, 1), id = Add(v, 2);
                var seen = new System.Collections.Generic.List<string>();
                // Handlers are attached after both reviews exist, so only the delete events are
                // recorded.
                v.Rex.OnReviewDeletingEvent += (s, e) => seen.Add("deleting " + e.ReviewID);
                v.Rex.OnReviewDeletedEvent += (s, e) => seen.Add("deleted " + e.ReviewID);
                // Both the note delete and the plain review delete are expected to raise the same
                // pair of events, deleting before deleted.
                if (noteDelete) v.Rex.REVIEW_NOTE_Delete(id); else v.Rex.REVIEW_Delete(id);
                Assert.Equal(new[] { "deleting " + id, "deleted " + id }, seen);
                Assert.Equal(1, v.Rex.REVIEW_GetCount());
                Assert.Equal(keep, v.Rex.REVIEW_GetReviewID(0));
                // This second handler cancels the delete; the first handler still records the
                // deleting event, so the last entry is "deleting" for keep, no deleted event
                // follows, and the count stays at 1.
                v.Rex.OnReviewDeletingEvent += (s, e) => e.Cancel = true;
                v.Rex.REVIEW_Delete(keep);
                Assert.Equal(1, v.Rex.REVIEW_GetCount());
                Assert.Equal("deleting " + keep, seen[seen.Count - 1]);
            }
        }

        [Fact]
        public void TextDrawingsAreSelectedShownDeletedAndCleared()
        {
            using (var v = new Viewer())
            {
                // Two reviews of kind 1, so selecting one and hiding the other shows each flag is
                // set per review and not for both.
                int a = Add(v, 1), b = Add(v, 1);
                v.Rex.TEXT_DRAWING_Select(b);
                v.Rex.TEXT_DRAWING_Show(a, false);
                Assert.True(Data(v, b)->isSelection && !Data(v, a)->isSelection);
                Assert.False(Data(v, a)->isDisplay);
                // Deleting a leaves b alone, and the later clear removes it too.
                v.Rex.TEXT_DRAWING_Delete(a);
                Assert.Equal(1, v.Rex.REVIEW_GetCount());
                v.Rex.TEXT_DRAWING_Clear();
                Assert.Equal(0, v.Rex.REVIEW_GetCount());
            }
        }

        [Fact]
        public void ReviewEventArgsCopiesSeveralIds()
        {
            // The ids live on the stack and the first one is overwritten after the args are built,
            // so the assert proves the constructor copied them.
            int* ids = stackalloc int[] { 4, 7, 9 };
            var args = new ReviewEventArgs(2, ids, 3);
            ids[0] = 0;
            Assert.Equal(new[] { 4, 7, 9 }, args.ReviewItems);
            // ReviewID is the first of the copied ids, and Multi holds because three ids were
            // passed.
            Assert.Equal(4, args.ReviewID);
            Assert.True(args.Multi);
        }

        // Two reviews of each kind, so a clear that skips a shifted position leaves one behind.
        [Theory]
        [InlineData(1, false, 0, true)]
        [InlineData(2, false, 0, true)]
        [InlineData(3, false, 0, true)]
        [InlineData(65, false, 0, true)]
        [InlineData(66, false, 0, false)]
        [InlineData(1, true, 5, true)]
        [InlineData(1, true, 6, false)]
        [InlineData(66, true, 5, false)]
        public void NoteClearRemovesOnlyNoteTypes(int kind, bool flagged, int clearFlag, bool removed)
        {
            using (var v = new Viewer())
            {
                // Both reviews get custom flag 5, so a flagged clear matches only when clearFlag
                // is also 5; for example the row (1, true, 6, false) leaves both reviews and a
                // count of 2.
                foreach (int id in new[] { Add(v, kind), Add(v, kind) }) v.Rex.REVIEW_SetCustomFlag(id, 5);
                if (flagged) v.Rex.REVIEW_NOTE_Clear(clearFlag); else v.Rex.REVIEW_NOTE_Clear();
                Assert.Equal(removed ? 0 : 2, v.Rex.REVIEW_GetCount());
            }
        }

        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        [InlineData(true, true)]
        [InlineData(false, false)]
        public void SelectByNoteAndMeasureTakesThoseKinds(bool note, bool measure)
        {
            using (var v = new Viewer())
            {
                // One review each of kinds 1, 66 and 7; the kind 1 review is selected only when
                // note is true, the kind 7 review is the one the measure count sees, and kind 66
                // is never selected.
                int n = Add(v, 1), s = Add(v, 66);
                Add(v, 7);
                v.Rex.REVIEW_Select(note, measure, true);
                Assert.Equal(note, Data(v, n)->isSelection);
                Assert.Equal(measure ? 1 : 0, v.Rex.MEASURE_GetSelectedCount());
                Assert.False(Data(v, s)->isSelection);
            }
        }

        [Theory]
        [InlineData(true, false, 3, 1)]
        [InlineData(false, true, 3, 0)]
        [InlineData(true, true, 2, 0)]
        [InlineData(false, false, 4, 1)]
        public void DeleteByNoteAndMeasureTakesSelectedOnly(bool note, bool measure, int left, int measuresLeft)
        {
            using (var v = new Viewer())
            {
                // Selects kinds 1, 7 and 66 plus id 99, which was never added; the kind 2 review
                // added next stays unselected. Rows: note alone deletes the kind 1 review and
                // leaves 3 reviews with 1 measure; both flags delete kinds 1 and 7 and leave 2;
                // neither leaves all 4.
                v.Rex.REVIEW_Select(new[] { Add(v, 1), Add(v, 7), Add(v, 66), 99 }, true);
                Add(v, 2);
                v.Rex.REVIEW_Delete(note, measure);
                Assert.Equal(left, v.Rex.REVIEW_GetCount());
                Assert.Equal(measuresLeft, v.Rex.MEASURE_GetCount());
                // Clear removes everything, the unselected kind 2 review included.
                v.Rex.REVIEW_Clear();
                Assert.Equal(0, v.Rex.REVIEW_GetCount());
            }
        }

        [Theory]
        [InlineData(false, false, 2)]
        [InlineData(true, true, 0)]
        public void SelectOneReplacesOrAddsToTheSelection(bool addSelection, bool firstKept, int target)
        {
            using (var v = new Viewer())
            {
                int a = Add(v, 1), b = Add(v, 1);
                // a is selected first on its own; b's call then either replaces that selection or
                // adds to it, depending on addSelection.
                v.Rex.REVIEW_Select(a, true, false, false);
                v.Rex.REVIEW_Select(b, true, true, addSelection);
                Assert.Equal(firstKept, Data(v, a)->isSelection);
                Assert.True(Data(v, b)->isSelection);
                // The engine value REVIEW_AnimationTarget is expected to be 2 when b replaces the
                // selection and 0 when it is added.
                Assert.Equal(target, v.Engine.Get("REVIEW_AnimationTarget", 0));
            }
        }

        [Theory]
        [InlineData(1, -1, 1)]
        [InlineData(1, 3, 1)]
        [InlineData(2, -1, 1)]
        [InlineData(2, 3, 0)]
        public void ShowAndDeleteByKindMatchKindAndFlag(int kind, int flag, int matched)
        {
            using (var v = new Viewer())
            {
                // Two kind 1 reviews with flags -1 and 3 and one kind 2 review with flag -1.
                int[] ids = { Add(v, 1), Add(v, 1), Add(v, 2) };
                int[] flags = { -1, 3, -1 };
                for (int i = 0; i < 3; i++) v.Rex.REVIEW_SetCustomFlag(ids[i], flags[i]);
                // A flag of -1 reads back as -1.
                Assert.Equal(-1, v.Rex.REVIEW_GetCustomFlag(ids[0]));
                // Only reviews matching both kind and flag are hidden: (1, 3) hides the kind 1
                // review flagged 3, and (2, 3) matches nothing, so the hidden count is 0.
                v.Rex.REVIEW_Show(kind, flag, false);
                int hidden = 0;
                foreach (int id in ids) if (!Data(v, id)->isDisplay) hidden++;
                Assert.Equal(matched, hidden);
                // Delete uses the same matching, so the reviews left are 3 minus the number
                // hidden.
                v.Rex.REVIEW_Delete(kind, flag);
                Assert.Equal(3 - matched, v.Rex.REVIEW_GetCount());
            }
        }

        [Fact]
        public void MoveItemPutsTheItemIntoTheFolder()
        {
            using (var v = new Viewer())
            {
                int folder = Add(v, 68), note = Add(v, 1);
                // The folder kind is written straight into the native record, and GetFolderKind is
                // expected to return it.
                Data(v, folder)->m_nFolderKind = 3;
                v.Rex.REVIEW_MoveItem(note, folder);
                // Moving the note sets its ParentId to the folder id while the folder itself keeps
                // parent 0; an id that does not exist reads folder kind -1.
                Assert.Equal(folder, v.Engine.ReviewFind(note).ParentId);
                Assert.Equal(0, v.Engine.ReviewFind(folder).ParentId);
                Assert.Equal(3, v.Rex.REVIEW_GetFolderKind(folder));
                Assert.Equal(-1, v.Rex.REVIEW_GetFolderKind(99));
            }
        }

        [Theory]
        [InlineData(1, 0)]
        [InlineData(2, 1)]
        public void DeleteItemAddDataNeedsTheKind(int kind, int left)
        {
            using (var v = new Viewer())
            {
                // The kind 1 review is removed only when the kind passed matches it; passing 2
                // leaves it and a count of 1.
                v.Rex.REVIEW_DeleteItemAddData(Add(v, 1), kind);
                Assert.Equal(left, v.Rex.REVIEW_GetCount());
            }
        }

        [Fact]
        public void TextTransformIsResetByNoteAndMeasureCalls()
        {
            using (var v = new Viewer())
            {
                int id = Add(v, 7);
                // r is fetched once, and the asserts read through it after each call, so every
                // check sees the same review's current values.
                var r = v.Engine.ReviewFind(id);
                // Sets offset 1, 2 and rotation 30; reset brings all three back to 0.
                v.Rex.REVIEW_NOTE_SetTransformText(id, 1, 2, 30);
                Assert.Equal(new[] { 1f, 2f, 30f }, new[] { r.TextOffsetX, r.TextOffsetY, r.TextRotation });
                v.Rex.REVIEW_NOTE_ResetTransformText(id);
                Assert.Equal(new[] { 0f, 0f, 0f }, new[] { r.TextOffsetX, r.TextOffsetY, r.TextRotation });
                v.Rex.REVIEW_NOTE_SetTransformText(id, 1, 2, 30);
                int frames = v.Engine.ViewFrames;
                // An id of 0 requests no frame, while a real id requests exactly one frame and
                // also resets the rotation set just before to 0.
                v.Rex.MEASURE_RemakeText(0);
                Assert.Equal(frames, v.Engine.ViewFrames);
                v.Rex.MEASURE_RemakeText(id);
                Assert.Equal(frames + 1, v.Engine.ViewFrames);
                Assert.Equal(0f, r.TextRotation);
            }
        }

        [Fact]
        public void CommentsAreCountedDeletedAndCleared()
        {
            using (var v = new Viewer())
            {
                int id = Add(v, 1);
                // ReviewAddComment returns the comment id, which is what REVIEW_COMMENTS_Delete
                // takes; deleting c leaves the "b" comment, and Clear drops it.
                int c = v.Engine.ReviewAddComment(id, "a");
                v.Engine.ReviewAddComment(id, "b");
                Assert.Equal(2, v.Rex.REVIEW_COMMENTS_Count(id));
                v.Rex.REVIEW_COMMENTS_Delete(id, c);
                Assert.Equal(1, v.Rex.REVIEW_COMMENTS_Count(id));
                v.Rex.REVIEW_COMMENTS_Clear(id);
                Assert.Equal(0, v.Rex.REVIEW_COMMENTS_Count(id));
            }
        }

        [Theory]
        [InlineData(-1, -1, 3f, 4f, true)]
        [InlineData(5, -1, 1f, 10f, false)]
        [InlineData(-1, 5, 1f, 10f, false)]
        public void SharedMeasureStyleTakesOnlyIdMinusOne(int setId, int getId, float width, float arrow, bool transparent)
        {
            using (var v = new Viewer())
            {
                // Only id -1 writes and reads the shared measure style. Setting through id 5
                // leaves the shared style at its defaults of 1, 10 and false, and reading through
                // id 5 returns those defaults even after the shared style was changed to 3, 4 and
                // true.
                v.Rex.MEASURE_Style_SetLineWidth(setId, 3);
                v.Rex.MEASURE_Style_SetArrowSize(setId, 4);
                v.Rex.MEASURE_Style_SetBackgroundTransparent(setId, true);
                Assert.Equal(width, v.Rex.MEASURE_Style_GetLineWidth(getId));
                Assert.Equal(arrow, v.Rex.MEASURE_Style_GetArrowSize(getId));
                Assert.Equal(transparent, v.Rex.MEASURE_Style_GetBackgroundTransparent(getId));
            }
        }

        // kind -1 stands for the shared style (id -1), kind 0 for an unknown id.
        [Theory]
        [InlineData(-1, 0, true)]
        [InlineData(0, 0, false)]
        [InlineData(7, 0, true)]
        [InlineData(4, 0, false)]
        [InlineData(5, 0, false)]
        [InlineData(9, 0, false)]
        [InlineData(9, 1, true)]
        public void MeasureFontStyleSkipsKindsWithoutText(int kind, int folderKind, bool styled)
        {
            using (var v = new Viewer())
            {
                // -1 is the shared style, 99 is an id that was never added, and any positive kind
                // is a newly added review.
                int id = kind == -1 ? -1 : kind == 0 ? 99 : Add(v, kind);
                // The folder kind is written only for real reviews; the (9, 1) row shows kind 9
                // takes the font style only with folder kind 1.
                if (kind > 0) Data(v, id)->m_nFolderKind = folderKind;
                v.Rex.MEASURE_Style_SetFontSize(id, 20);
                // An unstyled target reads 0 for both size and colour, and its native font size
                // stays at 14.
                Assert.Equal(styled ? 20 : 0, v.Rex.MEASURE_Style_GetFontSize(id));
                Assert.Equal(styled ? 0xFFu : 0u, v.Rex.MEASURE_Style_GetFontColor(id));
                if (kind > 0) Assert.Equal(styled ? 20 : 14, Data(v, id)->m_cFont.m_nFontSize);
            }
        }

        [Fact]
        public void DistanceTextPositionKindFollowsTheDistanceId()
        {
            using (var v = new Viewer())
            {
                // a and c are kind 7 and area is kind 4; only c has a position kind set on it, so
                // a reads 0, and the 3 set on area is ignored, so it reads 0 as well.
                int a = Add(v, 7), area = Add(v, 4), c = Add(v, 7);
                v.Rex.MEASURE_Style_SetDistanceTextPositionKind(c, 2);
                v.Rex.MEASURE_Style_SetDistanceTextPositionKind(area, 3);
                Assert.Equal(2, v.Rex.MEASURE_Style_GetDistanceTextPositionKind(c));
                Assert.Equal(0, v.Rex.MEASURE_Style_GetDistanceTextPositionKind(a));
                Assert.Equal(0, v.Rex.MEASURE_Style_GetDistanceTextPositionKind(area));
            }
        }

        [Fact]
        public void ProjectedAreaLabelsKeepInnerAndOuterApart()
        {
            using (var v = new Viewer())
            {
                // Indexes 0, 1 and 2 read back the three arguments in order.
                v.Rex.MEASURE_SetProjectedAreaLabel(false, true, false);
                Assert.False(v.Rex.MEASURE_GetProjectedAreaLabelVisibleStatus(0));
                Assert.True(v.Rex.MEASURE_GetProjectedAreaLabelVisibleStatus(1));
                Assert.False(v.Rex.MEASURE_GetProjectedAreaLabelVisibleStatus(2));
                v.Rex.MEASURE_SetProjectedAreaLabel(true, true, true);
                // Index 3 reads false even after all three labels were turned on.
                Assert.False(v.Rex.MEASURE_GetProjectedAreaLabelVisibleStatus(3));
            }
        }

        [Fact]
        public void MeasureCallsPassTheirNodesAndOptions()
        {
            using (var v = new Viewer())
            {
                // Both node arrays are kept as the Source entries, in the order they were passed.
                int id = v.Rex.MEASURE_AddCustomMinimumDistanceNodeToNode(new[] { 1, 2 }, new[] { 3 });
                Assert.Equal(new object[] { new[] { 1, 2 }, new[] { 3 } }, v.Engine.ReviewFind(id).Source);
                // The control's measure_custom_mode is expected to become true, and the recorded
                // option list holds only the first argument.
                v.Rex.MEASURE_AddIntersectionOfLineAndPlane(false, true);
                Assert.True(v.Engine.Ctrl->measure_custom_mode);
                Assert.Equal(new object[] { false }, v.Engine.Get<object[]>("MEASURE_CommandOptions", null));
                // The command name is recorded as pending, and CancelStep clears it back to null.
                v.Rex.MEASURE_AddDistanceCOP();
                Assert.Equal("MEASURE_AddDistanceCOP", v.Engine.Get<string>("MEASURE_Command", null));
                v.Rex.MEASURE_CancelStep();
                Assert.Null(v.Engine.Get<string>("MEASURE_Command", null));
            }
        }

        [Fact]
        public void NoteTextHeightIsPerNoteOrTheDefault()
        {
            using (var v = new Viewer())
            {
                int id = Add(v, 1);
                // A per-note height of 7 leaves the default getter at its starting value of 10;
                // setting the default to 5 does not touch the note's 7, and an unknown id reads 0.
                v.Rex.REVIEW_NOTE_Style_SetNoteTextObjectHeight(id, 7);
                Assert.Equal(10f, v.Rex.REVIEW_NOTE_Style_GetNoteTextObjectHeight());
                v.Rex.REVIEW_NOTE_Style_SetNoteTextObjectHeight(5);
                Assert.Equal(5f, v.Rex.REVIEW_NOTE_Style_GetNoteTextObjectHeight());
                Assert.Equal(7f, v.Rex.REVIEW_NOTE_Style_GetNoteTextObjectHeight(id));
                Assert.Equal(0f, v.Rex.REVIEW_NOTE_Style_GetNoteTextObjectHeight(99));
            }
        }

        [Theory]
        [InlineData(1, true)]
        [InlineData(2, false)]
        public void TranslateTextObjectMovesTextNotesOnly(int kind, bool moved)
        {
            using (var v = new Viewer())
            {
                int id = Add(v, kind);
                // The return value is true only for kind 1; each call adds its Y of 2, so two
                // calls leave translateY at 4 for kind 1 and at 0 for kind 2.
                Assert.Equal(moved, v.Rex.REVIEW_NOTE_TranslateTextObject(id, 1, 2, 3));
                v.Rex.REVIEW_NOTE_TranslateTextObject(id, 1, 2, 3);
                Assert.Equal(moved ? 4f : 0f, Data(v, id)->translateY);
                // An id that does not exist is refused.
                Assert.False(v.Rex.REVIEW_NOTE_TranslateTextObject(99, 1, 2, 3));
            }
        }

        [Theory]
        [InlineData(0, "S1")]
        [InlineData(1, "S2")]
        [InlineData(2, "")]
        [InlineData(-1, "")]
        public void PlacedSymbolsAreCountedAmongSymbolsOnly(int placed, string name)
        {
            using (var v = new Viewer())
            {
                // Only the kind 66 reviews count as placed symbols, so placed index p maps to
                // ids[2p + 1]; for example index 1 is ids[3], named S2. Indexes 2 and -1 fall
                // outside the two symbols, giving an empty name and false from both setters.
                int[] ids = { Add(v, 1, "T"), Add(v, 66, "S1"), Add(v, 2, "L"), Add(v, 66, "S2") };
                bool found = name != "";
                Assert.Equal(2, v.Rex.REVIEW_SYMBOL_GetPlacedCount());
                Assert.Equal(name, v.Rex.REVIEW_SYMBOL_GetPlacedName(placed));
                Assert.Equal(found, v.Rex.REVIEW_SYMBOL_SetPlacedVisible(placed, false));
                // Visibility reads false both for a symbol just hidden and for an index with no
                // symbol.
                Assert.False(v.Rex.REVIEW_SYMBOL_GetPlacedVisible(placed));
                Assert.Equal(found, v.Rex.REVIEW_SYMBOL_TranslatePlaced(placed, 1, 0, 0));
                // Only the symbol at ids[2p + 1] gets the X of 1; every other review keeps
                // translateX at 0.
                for (int i = 0; i < 4; i++)
                    Assert.Equal(found && i == 2 * placed + 1 ? 1f : 0f, Data(v, ids[i])->translateX);
            }
        }
    }
}
