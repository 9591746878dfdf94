/*
 * Exercises the animation, avatar path, section, selection box and clash families of the wrapper
 * (v.Rex) against the managed engine, each test building its own Viewer inside a using block.
 * Results are checked both through the wrapper's getters and directly in engine state: named
 * settings read back with EngineState.Get, and fields of the native control struct. Wrapper events
 * are collected into lists by handlers attached before the calls. The asserts that follow straight
 * after each call expect those events to have been raised by the time the call returns.
 */
using System.Collections.Generic;
using System.Linq;
using JalreRexNETInterop;
using Xunit;

namespace JalreRex.NET.Interop.Tests
{
    public unsafe class AnimationTests
    {
        [Fact]
        public void AnimationPlaysItsKeysAndNotifiesPositionAndEnd()
        {
            using (var v = new Viewer())
            {
                // Both lists are compared whole at the end, so an extra, missing or reordered
                // event fails the test.
                var times = new List<float>();
                var ended = new List<int>();
                v.Rex.OnAnimationPlaybackPositionChangedEvent += (s, a) => times.Add(a.Time);
                v.Rex.OnAnimationPlaybackFinishedEvent += (s, a) => ended.Add(a.ID);
                // Two keys, at 0 and 2 seconds, are expected to form a single animation, as the
                // count of 1 below checks.
                v.Rex.ANIMATION_AddKey(0f, true, true);
                v.Rex.ANIMATION_AddKey(2f, true, true);
                int id = v.Rex.ANIMATION_GetAniKeyAnimationID(0);
                Assert.Equal(1, v.Rex.ANIMATION_GetAniKeyAnimationNumber());
                // Playback then starts from 1 and runs to the 2 given to Start, so the position
                // events are expected to be 1 and then 2. After them comes one finished event
                // carrying the id read from key 0.
                v.Rex.ANIMATION_SetCurrentPlayingTime(1f);
                Assert.Equal(1f, v.Rex.ANIMATION_GetCurrentPlayingTime());
                v.Rex.ANIMATION_Start(false, 2f);
                Assert.Equal(new[] { 1f, 2f }, times);
                Assert.Equal(new[] { id }, ended);
                v.Rex.ANIMATION_SetAnimationTimeLength(5f);
                Assert.Equal(5f, v.Rex.ANIMATION_GetAnimationTimeLength());
                // Deleting that one id removes the only animation, so the count drops back to 0.
                v.Rex.ANIMATION_Delete(id);
                Assert.Equal(0, v.Rex.ANIMATION_GetAniKeyAnimationNumber());
            }
        }

        // Only exactly 1 turns the camera key, repeat and move-line modes on.
        [Theory]
        [InlineData(1, true)]
        [InlineData(0, false)]
        [InlineData(2, false)]
        [InlineData(-1, false)]
        public void AnimationModesAreOnOnlyForOne(int mode, bool on)
        {
            using (var v = new Viewer())
            {
                // Each setting is read back as "ANIMATION_" plus its name, with the fallback !on,
                // so a key the wrapper never stored fails the check instead of passing by default.
                v.Rex.ANIMATION_SetAniKeyAnimationUseCameraKeyMode(mode);
                v.Rex.ANIMATION_SetAniKeyAnimationRepeatMode(mode);
                v.Rex.ANIMATION_SetShowAnimationMoveLine(mode);
                foreach (string name in new[] { "AniKeyAnimationUseCameraKeyMode", "AniKeyAnimationRepeatMode", "ShowAnimationMoveLine" })
                    Assert.Equal(on, v.Engine.Get("ANIMATION_" + name, !on));
            }
        }

        [Fact]
        public void AvatarPathCollectsPositionsAndPlaysThemToTheEnd()
        {
            using (var v = new Viewer())
            {
                var updated = new List<int>();
                var moves = new List<AvatarPathAnimationPathPositionChangedEventArgs>();
                int finished = 0;
                v.Rex.OnAvatarPathPositionUpdatedEvent += (s, a) => updated.Add(a.ID);
                v.Rex.OnAvatarPathAnimationPathPositionChangedEvent += (s, a) => moves.Add(a);
                v.Rex.OnAvatarPathAnimationFinishedEvent += (s, a) => finished++;
                // Id -1 starts a new path. AVATARPATH_Current then names that path, and passing
                // its id adds a second position to the same path. The result is one path with two
                // positions and two update events, both carrying that id.
                v.Rex.AVATARPATH_AddPosition(-1, false);
                int id = v.Rex.AVATARPATH_Current;
                v.Rex.AVATARPATH_AddPosition(id, false);
                Assert.Equal(1, v.Rex.AVATARPATH_Count());
                Assert.Equal(2, v.Rex.AVATARPATH_PositionCount(id));
                Assert.Equal(new[] { id, id }, updated);
                // Playing for the whole AnimationTime should end in exactly one finished event.
                // The first path-position event is expected to report Process 0 with Prev and Next
                // both 1.
                v.Rex.AVATARPATH_Play(v.Rex.AVATARPATH_AnimationTime());
                Assert.Equal(new[] { 0, 1, 1 }, new[] { moves[0].Process, moves[0].Prev, moves[0].Next });
                Assert.Equal(1, finished);
                v.Rex.AVATARPATH_Clear();
                Assert.Equal(0, v.Rex.AVATARPATH_Count());
            }
        }

        // id -1 sets the global flag and every path's own flag; another id sets that path only.
        [Theory]
        [InlineData(-1, false, false, false)]
        [InlineData(1, true, false, true)]
        [InlineData(2, true, true, false)]
        public void AvatarPathVisibilityByIdOrAll(int id, bool all, bool first, bool second)
        {
            using (var v = new Viewer())
            {
                // The two -1 calls make two paths, which the data expects to get ids 1 and 2.
                // Reading id -1 gives the global flag. Example: hiding id 1 leaves the global flag
                // true, path 1 false and path 2 true.
                v.Rex.AVATARPATH_AddPosition(-1, false);
                v.Rex.AVATARPATH_AddPosition(-1, false);
                v.Rex.AVATARPATH_SetVisiblePath(id, false);
                Assert.Equal(new[] { all, first, second }, new[] { -1, 1, 2 }.Select(v.Rex.AVATARPATH_GetVisiblePath));
            }
        }

        // index -1 deletes the whole path, another index one position; the id list removes each listed path.
        [Theory]
        [InlineData(-1, 1)]
        [InlineData(0, 2)]
        public void AvatarPathDeleteWholePathOrOnePosition(int index, int paths)
        {
            using (var v = new Viewer())
            {
                // The first and third calls make paths 1 and 2, and the second adds a position to
                // path 1, so path 1 holds two positions. Delete(1, -1) drops path 1 and leaves 1
                // path. Delete(1, 0) drops one position, leaving 2 paths with one position in path
                // 1.
                v.Rex.AVATARPATH_AddPosition(-1, false);
                v.Rex.AVATARPATH_AddPosition(1, false);
                v.Rex.AVATARPATH_AddPosition(-1, false);
                v.Rex.AVATARPATH_Delete(1, index);
                Assert.Equal(paths, v.Rex.AVATARPATH_Count());
                if (index >= 0) Assert.Equal(1, v.Rex.AVATARPATH_PositionCount(1));
                // With index -1, path 1 is already gone, yet listing it must still let path 2 be
                // removed.
                v.Rex.AVATARPATH_Delete(new[] { 1, 2 });
                Assert.Equal(0, v.Rex.AVATARPATH_Count());
            }
        }

        [Fact]
        public void SectionAddDeleteAndIndexNotifyUpdates()
        {
            using (var v = new Viewer())
            {
                var updates = new List<string>();
                // Each update is recorded as "ID Type PlaneIndex". The expected list has type 0
                // for the two adds and type 1 for the delete, with plane index -1 throughout.
                v.Rex.OnSectionUpdateEvent += (s, a) => updates.Add(a.ID + " " + a.Type + " " + a.PlaneIndex);
                int one = v.Rex.SECTION_Add(false, 4);
                int box = v.Rex.SECTION_AddBox(false, 1f);
                Assert.Equal(new[] { one, box }, v.Rex.SECTION_GetIDs());
                // GetIndex is the section's place in the id list in add order, and it becomes -1
                // once the section is deleted.
                Assert.Equal(1, v.Rex.SECTION_GetIndex(box));
                v.Rex.SECTION_Delete(one);
                Assert.Equal(-1, v.Rex.SECTION_GetIndex(one));
                Assert.Equal(new[] { "1 0 -1", "2 0 -1", "1 1 -1" }, updates);
            }
        }

        /// <summary>
        /// Reads the settings name+"XY", name+"YZ" and name+"ZX", in that order, all with the same
        /// fallback.
        /// </summary>
        private static bool[] Axes(Viewer v, string name, bool fallback)
        {
            return new[] { "XY", "YZ", "ZX" }.Select(p => v.Engine.Get(name + p, fallback)).ToArray();
        }

        // The engine takes the planes that may not turn: each flag inverted, in the order xy, yz, zx.
        [Theory]
        [InlineData(true, false, false)]
        [InlineData(false, true, false)]
        [InlineData(false, false, true)]
        public void SectionEnableRotatePlanePassesEachPlaneInverted(bool xy, bool yz, bool zx)
        {
            using (var v = new Viewer())
            {
                // Example: (true, false, false) should store the disabled flags XY false, YZ true
                // and ZX true. The one-argument call with true then clears all three, and the
                // fallback true makes an unset key fail.
                v.Rex.SECTION_EnableRotatePlane(xy, yz, zx);
                Assert.Equal(new[] { !xy, !yz, !zx }, Axes(v, "SECTION_RotatePlaneDisabled", xy));
                v.Rex.SECTION_EnableRotatePlane(true);
                Assert.Equal(new[] { false, false, false }, Axes(v, "SECTION_RotatePlaneDisabled", true));
            }
        }

        [Fact]
        public void SectionRotateFixByAxisKeepsTheOtherAxes()
        {
            using (var v = new Viewer())
            {
                // This test never sets YZ, yet YZ is expected to be false against a fallback of
                // true. So the YZ setting must exist, written by the XY or ZX setters. Turning XY
                // off again must leave ZX on.
                v.Rex.SECTION_SectionPlaneRotateFixByAxisXY = true;
                v.Rex.SECTION_SectionPlaneRotateFixByAxisZX = true;
                v.Rex.SECTION_SectionPlaneRotateFixByAxisXY = false;
                Assert.Equal(new[] { false, false, true }, Axes(v, "SECTION_SectionPlaneRotateFixByAxis", true));
            }
        }

        [Fact]
        public void SelectionBoxSelectAndFocusNotify()
        {
            using (var v = new Viewer())
            {
                var events = new List<string>();
                v.Rex.OnSelectionBoxEvent += (s, a) => events.Add(a.ID + " " + a.KIND + " " + a.EVENT);
                // Focus is kept per kind. After Select(b2), kind 1 reports -1 and kind 2 reports
                // b2. Focus(a1) then sets kind 1. The four event strings, as "ID KIND EVENT", must
                // arrive exactly in this order.
                int a1 = v.Engine.SelectionBoxAdd(1), b2 = v.Engine.SelectionBoxAdd(2);
                v.Rex.SELECTIONBOX_Select(b2);
                Assert.Equal(new[] { -1, b2 }, new[] { 1, 2 }.Select(v.Rex.SELECTIONBOX_GetFocusedItem));
                v.Rex.SELECTIONBOX_Focus(a1);
                Assert.Equal(a1, v.Rex.SELECTIONBOX_GetFocusedItem(1));
                Assert.Equal(new[] { "1 1 0", "2 2 0", "2 2 1", "1 1 1" }, events);
            }
        }

        // Kind 0 is skipped by Show and Clear; another kind is a mask of box kinds.
        [Theory]
        [InlineData(0, 2, true, true)]
        [InlineData(1, 1, false, true)]
        [InlineData(3, 0, false, false)]
        public void SelectionBoxShowAndClearByKind(int kind, int left, bool shown1, bool shown2)
        {
            using (var v = new Viewer())
            {
                // Example: kind 0 touches neither box, so both stay shown and both remain. Kind 1
                // hides and clears only the kind-1 box. Kind 3, which is 1 and 2 together, covers
                // both.
                int a = v.Engine.SelectionBoxAdd(1), b = v.Engine.SelectionBoxAdd(2);
                v.Rex.SELECTIONBOX_Show(false, kind);
                Assert.Equal(new[] { shown1, shown2 }, new[] { a, b }.Select(v.Rex.SELECTIONBOX_GetVisibleStatus));
                v.Rex.SELECTIONBOX_Clear(kind);
                Assert.Equal(left, v.Engine.SelectionBoxes.Count);
            }
        }

        /// <summary>What CLASH_Add does past its licence check.</summary>
        private static int AddClashTest(Viewer v)
        {
            // Adds a test to the clash session at core offset 24 directly, since CLASH_Add on the
            // wrapper returns -1 while the licence functions shown always refuse.
            // InitClashSessionIO runs before the session is fetched, and its ready field is what
            // later tests read.
            JalreRexCtrl* c = v.Engine.Ctrl;
            Module1.InitClashSessionIO(&c->clashSessionIO, c->csmCrThis + 24);
            return Module1.AddClashTest(Module1.GetClashSession(c->csmCrThis + 24));
        }

        private static CFLClashTest* ClashTest(Viewer v, int id)
        {
            // Reads the test struct from the same session, at offset 24, that AddClashTest uses.
            return Module1.GetClashTest(Module1.GetClashSession(v.Core + 24), id);
        }

        /// <summary>A test of body a (group A) against body b (group B), b placed gap past a along x.</summary>
        private static int ClashPair(Viewer v, float gap)
        {
            // Box a spans 0 to 1 on every axis, and b spans 1+gap to 2+gap on x. Example: gap -0.5
            // puts b at 0.5 to 1.5, overlapping a by 0.5. Gap 0.5 leaves a space of 0.5, and gap 0
            // makes them touch at x = 1.
            int a = v.Engine.ModelAddNode(-1, "a", true, new[] { 0f, 0f, 0f, 1f, 1f, 1f }).Index;
            int b = v.Engine.ModelAddNode(-1, "b", true, new[] { 1f + gap, 0f, 0f, 2f + gap, 1f, 1f }).Index;
            int id = AddClashTest(v);
            // Destination 0 puts a in group A, and 1 puts b in group B.
            v.Rex.CLASH_AddGroup(id, 0, new[] { a });
            v.Rex.CLASH_AddGroup(id, 1, new[] { b });
            return id;
        }

        [Fact]
        public void ClashAddIsRefusedWithoutTheLicenceAndItsIdDoesNothing()
        {
            using (var v = new Viewer())
            {
                // An id of -1 passed to every later call must leave no task, no results and ready
                // at 0.
                int id = v.Rex.CLASH_Add();
                Assert.Equal(-1, id);
                v.Rex.CLASH_SetTestType(id, 3, true, 1f, true, 1f, true, 1f, true, 1, true, true);
                v.Rex.CLASH_AddGroup(id, 0, new[] { 0 });
                v.Rex.CLASH_AddTranslation(id, 1f, 0f, 0f, true);
                Assert.Equal(0, v.Rex.CLASH_GetResultCount(id, -1));
                Assert.Equal(0, v.Rex.CLASH_GetTaskCount());
                Assert.Equal(0, v.Engine.Ctrl->clashSessionIO.ready);
            }
        }

        [Fact]
        public void ClashTestRunsOnItsGroupsAndNotifies()
        {
            using (var v = new Viewer())
            {
                var progress = new List<string>();
                var finished = new List<int>();
                v.Rex.OnClashProgressEvent += (s, a) => progress.Add(a.Id + " " + a.Found + " " + a.Progress);
                v.Rex.OnClashFinishedEvent += (s, a) => finished.Add(a.ID);
                // The overlapping pair is expected to have run by the time progress is checked:
                // one event with Found 1 and Progress 100, then one finished event.
                int id = ClashPair(v, -0.5f);
                Assert.Equal(1, v.Rex.CLASH_GetTaskCount());
                Assert.Equal(1, v.Rex.CLASH_GetResultCount(id, -1));
                Assert.Equal(1, v.Rex.CLASH_GetTaskSubCount(id));
                Assert.Equal(new[] { id + " 1 100" }, progress);
                Assert.Equal(new[] { id }, finished);
                Assert.Equal(1, v.Engine.Ctrl->clashSessionIO.ready);
                // ClearSessionIO resets ready to 0, and CLASH_Clear removes every task.
                v.Rex.CLASH_ClearSessionIO();
                Assert.Equal(0, v.Engine.Ctrl->clashSessionIO.ready);
                v.Rex.CLASH_Clear();
                Assert.Equal(0, v.Rex.CLASH_GetTaskCount());
            }
        }

        // testKind 3 goes to the engine as 2; the fifth flag is always set; new settings mark the test not run.
        [Theory]
        [InlineData(0, 0)]
        [InlineData(1, 1)]
        [InlineData(3, 2)]
        [InlineData(4, 4)]
        public void ClashSetTestTypeMapsKindAndResetsTheRun(int kind, int type)
        {
            using (var v = new Viewer())
            {
                int id = ClashPair(v, 0f);
                // Asking for the count first makes the test run, so finding state false afterwards
                // shows that SetTestType reset it.
                v.Rex.CLASH_GetResultCount(id, -1);
                v.Rex.CLASH_SetTestType(id, kind, true, 1f, true, 2f, true, 3f, true, 4, true, false);
                CFLClashTest* t = ClashTest(v, id);
                // Example: kind 3 arrives as type 2, while 0, 1 and 4 pass through unchanged.
                Assert.Equal(type, (int)t->type);
                Assert.True(t->useFlag5);
                Assert.False(t->state);
            }
        }

        // Not resultOnly deletes the test; subId -1 every result; another subId that sub-result.
        [Theory]
        [InlineData(false, 1, 0, 0)]
        [InlineData(true, -1, 1, 0)]
        [InlineData(true, 1, 1, 1)]
        public void ClashDeleteTestOrResults(bool resultOnly, int subId, int tasks, int subs)
        {
            using (var v = new Viewer())
            {
                int id = ClashPair(v, 0f);
                // Two translations give two sub-results. Deleting the whole test leaves no task.
                // Sub -1 keeps the test but drops both sub-results, and sub 1 drops one of them.
                v.Rex.CLASH_AddTranslation(id, 0f, 0f, 0f, false);
                v.Rex.CLASH_AddTranslation(id, 5f, 0f, 0f, false);
                Assert.Equal(2, v.Rex.CLASH_GetTaskSubCount(id));
                v.Rex.CLASH_Delete(id, subId, resultOnly);
                Assert.Equal(tasks, v.Rex.CLASH_GetTaskCount());
                Assert.Equal(subs, v.Rex.CLASH_GetTaskSubCount(id));
            }
        }

        // addAfterClear drops the earlier translations; one sub-result per translation.
        [Theory]
        [InlineData(false, 2)]
        [InlineData(true, 1)]
        public void ClashAddTranslationAppendsOrReplaces(bool addAfterClear, int subs)
        {
            using (var v = new Viewer())
            {
                int id = ClashPair(v, 0f);
                // addAfterClear true discards the first translation, so only one sub-result is
                // left.
                v.Rex.CLASH_AddTranslation(id, 1f, 0f, 0f, false);
                v.Rex.CLASH_AddTranslation(id, 2f, 0f, 0f, addAfterClear);
                Assert.Equal(subs, v.Rex.CLASH_GetTaskSubCount(id));
                v.Rex.CLASH_ClearTranslation(id);
                Assert.Equal(0, ClashTest(v, id)->translationCount);
            }
        }

        // dest 0 is group A, any other value group B.
        [Theory]
        [InlineData(0, 2, 1)]
        [InlineData(1, 1, 2)]
        [InlineData(2, 1, 2)]
        public void ClashGroupDestination(int dest, int groupA, int groupB)
        {
            using (var v = new Viewer())
            {
                int id = ClashPair(v, 0f);
                // Example: destination 0 grows group A to 2 while B stays at 1, and destination 2
                // behaves like 1.
                v.Rex.CLASH_AddGroup(id, dest, new[] { v.Engine.ModelAddNode(-1, "c", true, null).Index });
                CFLClashTest* t = ClashTest(v, id);
                Assert.Equal(new[] { groupA, groupB }, new[] { t->groupACount, t->groupBCount });
                // ClearGroup empties only the chosen group, and the other keeps its single body.
                v.Rex.CLASH_ClearGroup(id, dest);
                Assert.Equal(dest == 0 ? new[] { 0, 1 } : new[] { 1, 0 }, new[] { t->groupACount, t->groupBCount });
            }
        }

        // A count of 0 (no clash, or no such sub-result) hides the result points.
        [Theory]
        [InlineData(-0.5f, -1, 1)]
        [InlineData(-0.5f, 0, 1)]
        [InlineData(-0.5f, 1, 0)]
        [InlineData(0.5f, -1, 0)]
        public void ClashResultCountOfZeroHidesThePoints(float gap, int subId, int count)
        {
            using (var v = new Viewer())
            {
                int id = ClashPair(v, gap);
                // The points are shown first, so a zero count must hide them, as recorded in
                // CLASH_ResultPointsShown. Example: gap -0.5 gives one result for sub -1 and sub
                // 0, while sub 1 does not exist. Gap 0.5 gives no clash.
                Module1.ShowClashResultPoints(v.Core, true, id, 0);
                Assert.Equal(count, v.Rex.CLASH_GetResultCount(id, subId));
                Assert.Equal(count > 0, v.Engine.Get("CLASH_ResultPointsShown", false));
            }
        }
    }
}
