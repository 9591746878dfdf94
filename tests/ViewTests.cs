/*
 * Exercises the view, camera, rendering, cursor, avatar, x-ray, mini-view and mold-segment calls
 * of the JalreRex wrapper. Each test opens a Viewer and either seeds named engine values with
 * Engine.Set or drives Rex calls directly. It then reads back named engine values, the ViewFrames
 * and ViewMiniFrames counters, the camera, avatar and mini-view arrays, the static
 * Module1.ViewCursor, or raw bytes at fixed offsets of the native control and core. Frame and
 * reset counters are read just before the call under test, so only what that call requests is
 * counted.
 */
using System;
using System.Linq;
using Xunit;

namespace JalreRex.NET.Interop.Tests
{
    /// <summary>
    /// Marked unsafe because several tests read bytes at fixed offsets of the native control and
    /// core.
    /// </summary>
    public unsafe class ViewTests
    {
        [Fact]
        public void RenderModeSetIsReadBack()
        {
            using (var v = new Viewer())
            {
                v.Rex.VIEW_SetRenderMode(3);
                Assert.Equal(3, v.Rex.VIEW_GetRenderMode());
            }
        }

        [Fact]
        public void RenderAsksForAFrame()
        {
            using (var v = new Viewer())
            {
                // The count is taken just before Render, so exactly one more frame is expected.
                int frames = v.Engine.ViewFrames;
                v.Rex.Render();
                Assert.Equal(frames + 1, v.Engine.ViewFrames);
            }
        }

        [Theory]
        [InlineData(0, 0)]
        [InlineData(1, 1)]
        [InlineData(2, 2)]
        [InlineData(4, 4)]
        [InlineData(5, 5)]
        [InlineData(6, 6)]
        [InlineData(7, 2)]
        public void SetRenderModeKeepsOnlyKnownModes(int mode, int expected)
        {
            using (var v = new Viewer())
            {
                // Starting from mode 2 lets the unknown mode 7 show up as leaving mode 2 in place.
                v.Rex.VIEW_SetRenderMode(2);
                // The reset count is read after the first set, so the call under test, a refused
                // one included, must add exactly one reset.
                int resets = v.Engine.Get("VIEW_RenderStateResets", 0);
                v.Rex.VIEW_SetRenderMode(mode);
                Assert.Equal(expected, v.Rex.VIEW_GetRenderMode());
                Assert.Equal(expected, v.Engine.Get("VIEW_RenderMode", -1));
                Assert.Equal(resets + 1, v.Engine.Get("VIEW_RenderStateResets", 0));
            }
        }

        [Theory]
        [InlineData(0, 0, false, false, false, null)]
        [InlineData(1, 1, false, false, true, null)]
        [InlineData(3, 3, true, true, false, "000000000000111111110000")]
        [InlineData(4, 4, false, true, false, "000000000000111111110000")]
        [InlineData(9, 2, true, true, true, null)]
        public void SetNavigationAppliesThePreset(int mode, int scene, bool option, bool layer, bool flag, string items)
        {
            using (var v = new Viewer())
            {
                var e = v.Engine;
                var names = new[] { "VIEW_PresetViewOption", "VIEW_PresetLayerEnabled", "VIEW_PresetFlag" };
                // All three preset values start true and the scene mode starts at 2, so each
                // assert shows what the preset wrote or left alone.
                foreach (string name in names) e.Set(name, true);
                e.Set("VIEW_SceneMode", 2);
                // Every row returns true; mode 9 leaves the scene mode at 2 and all three values
                // true, and writes no item pattern.
                Assert.True(v.Rex.VIEW_SetNavigation(mode));
                Assert.Equal(scene, e.Get("VIEW_SceneMode", -1));
                Assert.Equal(new[] { option, layer, flag }, names.Select(n => e.Get(n, false)));
                bool[] got = e.Get<bool[]>("VIEW_PresetItems", null);
                // The stored bool array is turned into a string of 0s and 1s so it can be compared
                // with the pattern in the row.
                Assert.Equal(items, got == null ? null : string.Concat(got.Select(b => b ? 1 : 0)));
            }
        }

        [Fact]
        public void UnsupportedControlGetsPreset1AndFalse()
        {
            using (var v = new Viewer())
            {
                // A 64-byte native block with the viewer's Core written into its fifth int serves
                // as a second control.
                var other = (JalreRexCtrl*)Module1.memalloc(64);
                ((int*)other)[4] = v.Core;
                // SetViewPreset refuses this control, yet the engine is expected to show scene
                // mode 1 and the preset flag true afterwards.
                Assert.False(Module1.SetViewPreset(other, 3));
                Module1.memfree(other);
                Assert.Equal(1, v.Engine.Get("VIEW_SceneMode", -1));
                Assert.True(v.Engine.Get("VIEW_PresetFlag", false));
            }
        }

        [Theory]
        [InlineData(0, false)]
        [InlineData(1, true)]
        [InlineData(2, true)]
        [InlineData(3, false)]
        public void CameraMovesDoNothingInWalkthroughModes(int mode, bool walkthrough)
        {
            using (var v = new Viewer())
            {
                int moves = 0;
                v.Rex.VIEW_SetNavigation(mode);
                // The counter is attached after the navigation switch, so only the four camera
                // calls below are counted.
                v.Rex.OnCameraStateChangedEvent += (s, a) => moves++;
                v.Rex.VIEW_ResetView();
                v.Rex.VIEW_BoxZoom(0, 0, 100, 100);
                v.Rex.VIEW_MoveCamera(0);
                v.Rex.VIEW_MoveCameraISO(true, true, true);
                Assert.Equal(walkthrough, v.Rex.VIEW_IsWalkthroughSceneMode());
                // Outside the walkthrough modes, which here are 1 and 2, each of the four calls
                // raises one camera-state event.
                Assert.Equal(walkthrough ? 0 : 4, moves);
            }
        }

        [Theory]
        [InlineData(0, 0, -1, 0, 2)]
        [InlineData(1, 0, 1, 0, 2)]
        [InlineData(2, -1, 0, 0, 2)]
        [InlineData(3, 1, 0, 0, 2)]
        [InlineData(4, 0, 0, 1, 2)]
        [InlineData(5, 0, 0, -1, 2)]
        [InlineData(6, 1, 0, 0, 1)]
        [InlineData(7, -1, 0, 0, 2)]
        [InlineData(8, 1, 0, 0, 2)]
        public void MoveCameraTurnsToTheDirection(int dir, double x, double y, double z, double zoom)
        {
            using (var v = new Viewer())
            {
                // A first move and a box zoom leave the camera zoomed to 2, so each row shows
                // whether the direction keeps that zoom. Only direction 6 brings it back to 1,
                // while turning to +x.
                v.Rex.VIEW_MoveCamera(3);
                v.Rex.VIEW_BoxZoom(0, 0, 500, 500);
                v.Rex.VIEW_MoveCamera(dir);
                double[] c = v.Engine.ViewCamera;
                // Entries 0 to 2 are the direction and entry 6 the zoom; directions 2 and 7, and 3
                // and 8, give the same direction.
                Assert.Equal(new[] { x, y, z, zoom }, new[] { c[0], c[1], c[2], c[6] });
            }
        }

        [Theory]
        [InlineData(true, false, false)]
        [InlineData(true, false, true)]
        [InlineData(true, true, false)]
        [InlineData(true, true, true)]
        [InlineData(false, false, false)]
        [InlineData(false, false, true)]
        [InlineData(false, true, false)]
        [InlineData(false, true, true)]
        public void MoveCameraIsoPicksTheCorner(bool front, bool left, bool down)
        {
            using (var v = new Viewer())
            {
                v.Rex.VIEW_MoveCameraISO(front, left, down);
                double[] c = v.Engine.ViewCamera;
                // The eye sits at x < 0 when left, y < 0 when front, z < 0 when down.
                Assert.Equal(new[] { left, front, down }, new[] { c[0] < 0, c[1] < 0, c[2] < 0 });
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void RotateByAxisTurnsXThenYThenZ(bool screen)
        {
            // One viewer rotates by all three angles in a single call and the other by three
            // single-axis calls in x, y, z order; their cameras must match exactly.
            using (var v = new Viewer())
            using (var w = new Viewer())
            {
                if (screen) v.Rex.VIEW_RotateCameraByScreenAxis(90, 45, 30); else v.Rex.VIEW_RotateCameraByAxis(90, 45, 30);
                Module1.JalreRexCtrl_RotateByAxis(w.Engine.Ctrl, 90, 0, 0, screen);
                Module1.JalreRexCtrl_RotateByAxis(w.Engine.Ctrl, 0, 45, 0, screen);
                Module1.JalreRexCtrl_RotateByAxis(w.Engine.Ctrl, 0, 0, 30, screen);
                Assert.Equal(w.Engine.ViewCamera, v.Engine.ViewCamera);
                // The byte at offset 55 of the control, the same one the EnableRender test
                // watches, is expected to be set after the rotation.
                Assert.True(*((bool*)v.Engine.Ctrl + 55));
            }
        }

        [Theory]
        [InlineData(-20, 0, 0)]
        [InlineData(20, 1, 20)]
        [InlineData(50, 2, 50)]
        [InlineData(70, 3, 70)]
        [InlineData(90, 4, 90)]
        [InlineData(250, 4, 100)]
        public void EdgeWidthRatioPicksTheFadeoutBand(float ratio, int preset, float back)
        {
            using (var v = new Viewer())
            {
                // Rows: -20 clamps to band 0 and reads back 0, 20 to 90 map to bands 1 to 4, and
                // 250 stays in band 4 and reads back 100.
                v.Rex.VIEW_SetEdgeWidthRatio(ratio);
                Assert.Equal(preset, v.Engine.Get("VIEW_FadeoutRatioPreset", -1));
                Assert.Equal(back, v.Rex.VIEW_GetEdgeWidthRatio(), 3);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void RenderingIsHeldWhileOff(bool update)
        {
            using (var v = new Viewer())
            {
                var e = v.Engine;
                // Begin/EndUpdate is tracked by the control byte at offset 56 and EnableRender by
                // the byte at 55.
                int resets = e.Get("VIEW_RenderStateResets", 0), flag = update ? 56 : 55;
                if (update) v.Rex.VIEW_BeginUpdate(); else v.Rex.VIEW_EnableRender(false);
                int frames = e.ViewFrames;
                // While rendering is held, Render adds no frame and the tracking byte reads false.
                v.Rex.Render();
                Assert.Equal(frames, e.ViewFrames);
                Assert.False(*((bool*)e.Ctrl + flag));
                // Releasing the hold requests exactly one frame and sets the byte again; only the
                // Begin/EndUpdate pair adds two render-state resets.
                if (update) v.Rex.VIEW_EndUpdate(); else v.Rex.VIEW_EnableRender(true);
                Assert.Equal(frames + 1, e.ViewFrames);
                Assert.True(*((bool*)e.Ctrl + flag));
                Assert.Equal(resets + (update ? 2 : 0), e.Get("VIEW_RenderStateResets", 0));
            }
        }

        [Theory]
        [InlineData(1, 201)]
        [InlineData(2, 202)]
        [InlineData(3, 203)]
        [InlineData(4, 204)]
        [InlineData(5, 205)]
        [InlineData(6, 7)]
        public void SetCursorStateLoadsItsCursor(int state, int cursor)
        {
            using (var v = new Viewer())
            {
                // ViewCursor is static, so it is set to 7 first; state 6 then leaves that 7, while
                // states 1 to 5 load 200 plus the state.
                Module1.ViewCursor = 7;
                v.Engine.Set("VIEW_CursorState", state);
                v.Rex.SetCursorState();
                Assert.Equal(cursor, Module1.ViewCursor);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ShowSelectedNodeEdgeEndsWithArrowCursor(bool visible)
        {
            using (var v = new Viewer())
            {
                var e = v.Engine;
                // A selection topology of 2 and rendering switched off give the call something to
                // undo.
                e.Set("VIEW_SelectionTopology", 2);
                v.Rex.VIEW_EnableRender(false);
                v.Rex.VIEW_ShowWaitCursor(true);
                Assert.Equal(32514, Module1.ViewCursor);
                v.Rex.VIEW_ShowSelectedNodeEdge(visible);
                // The default passed is the opposite of visible, so a value that was never written
                // fails the assert.
                Assert.Equal(visible, e.Get("VIEW_ShowSelectedNodeEdge", !visible));
                Assert.Equal(0, e.Get("VIEW_SelectionTopology", -1));
                // The call clears the topology to 0, changes the cursor away from the wait value,
                // and the byte at offset 55 is set again although rendering had been turned off.
                Assert.Equal(32512, Module1.ViewCursor);
                Assert.True(*((bool*)e.Ctrl + 55));
            }
        }

        [Fact]
        public void GhostEntersBackgroundRenderingAndToggles()
        {
            using (var v = new Viewer())
            {
                // The first Ghost call turns on background rendering mode and the Ghost value; the
                // second call turns the value back off.
                v.Rex.VIEW_Ghost();
                Assert.True(v.Rex.VIEW_BackgroundRenderingMode);
                Assert.True(v.Engine.Get("VIEW_Ghost", false));
                v.Rex.VIEW_Ghost();
                Assert.False(v.Engine.Get("VIEW_Ghost", true));
                // The method name is spelled as it stands; ending background mode clears the
                // property.
                v.Rex.VIEW_EndBackgroundRederingMode();
                Assert.False(v.Rex.VIEW_BackgroundRenderingMode);
            }
        }

        [Theory]
        [InlineData("VIEW_WALK_Speed", 1.5f, 1500f)]
        [InlineData("VIEW_FOV", 90f, 1.5707964f)]
        public void WalkSpeedAndFovAreScaledAndReadZeroWithNoView(string name, float value, float stored)
        {
            using (var v = new Viewer())
            {
                var e = v.Engine;
                // The property is found by name through reflection, so one test covers both.
                var property = typeof(JalreRexNETInterop.JalreRex).GetProperty(name);
                property.SetValue(v.Rex, value);
                // Walk speed is stored multiplied by 1000, so 1.5 becomes 1500, and FOV is stored
                // in radians, so 90 degrees becomes 90 times pi over 180, about 1.5707964; the
                // getter converts back.
                Assert.Equal(stored, e.Get(name, 0f), 4);
                Assert.Equal(value, (float)property.GetValue(v.Rex), 4);
                v.Rex.VIEW_EnableSelection = false;
                CRMViewerCtrl* view = e.Ctrl->m_pView;
                // With m_pView null, the property reads 0 and EnableSelection reads true even
                // though it was set false; the pointer is put back before any assert, so a failing
                // assert cannot leave the control without its view at disposal.
                e.Ctrl->m_pView = null;
                object read = property.GetValue(v.Rex);
                bool selection = v.Rex.VIEW_EnableSelection;
                e.Ctrl->m_pView = view;
                Assert.Equal(0f, read);
                Assert.True(selection);
            }
        }

        [Theory]
        [InlineData(0, -1, 0, 0, false)]
        [InlineData(0, 3, 1, 3, false)]
        [InlineData(0, 4, 1, 1, false)]
        [InlineData(3, 4, 1, 4, true)]
        [InlineData(4, 2, 1, 2, true)]
        public void AvatarPoseAbove3AndGroundingNeedTheAvatarModes(int mode, int pose, byte set, int stored, bool grounded)
        {
            using (var v = new Viewer())
            {
                v.Rex.VIEW_SetNavigation(mode);
                // Pose 1 is set first, so a refused pose shows up as the earlier value remaining.
                v.Rex.VIEW_AVATAR_SetPose(1);
                v.Rex.VIEW_AVATAR_SetPose(pose);
                // The flag byte and the stored pose are read at fixed offsets from Core. In mode
                // 0, pose 4 is refused and the stored value stays 1; in modes 3 and 4 it is kept.
                // Pose -1 leaves both the byte and the value at 0.
                byte* avatar = (byte*)(v.Core + 0xD7B98);
                Assert.Equal(set, avatar[2580]);
                Assert.Equal(stored, *(int*)(avatar + 2584));
                v.Rex.VIEW_AVATAR_UpFrame(1);
                v.Rex.VIEW_AVATAR_SetPosition();
                // After one up frame, the avatar height in ViewAvatar[2] is 1000, except in modes
                // 3 and 4, where SetPosition brings it to 0.
                Assert.Equal(grounded ? 0f : 1000f, v.Engine.ViewAvatar[2]);
            }
        }

        [Fact]
        public void AvatarFramesAndEquipment()
        {
            using (var v = new Viewer())
            {
                var e = v.Engine;
                v.Rex.VIEW_AVATAR_MoveFrame(2, 1);
                v.Rex.VIEW_AVATAR_ViewRotateFrame(1, 2);
                v.Rex.VIEW_AVATAR_SetCameraDistance(500);
                v.Rex.VIEW_AVATAR_SetCameraDistanceFrame(true);
                // MoveFrame(2, 1) lands as 2000 and 1000, ViewRotateFrame(1, 2) as 30 and 60, and
                // the camera distance of 500 reads 450 after one distance frame with true.
                Assert.Equal(new[] { 2000f, 1000f, 0f, 0f, 30f, 60f, 450f }, e.ViewAvatar);
                // The equipment set is seeded directly, so DeleteItem and Clear are checked
                // against known contents.
                e.ViewAvatarEquipment.UnionWith(new[] { 1, 2, 3 });
                v.Rex.VIEW_AVATAR_EQUIP_DeleteItem(2);
                Assert.Equal(new[] { 1, 3 }, e.ViewAvatarEquipment.OrderBy(i => i));
                v.Rex.VIEW_AVATAR_EQUIP_Clear();
                Assert.Empty(e.ViewAvatarEquipment);
            }
        }

        [Fact]
        public void LicenceRefusesAvatarAndComparison()
        {
            using (var v = new Viewer())
            {
                int frames = v.Engine.ViewFrames;
                // The licence is refused, so neither call takes effect: the avatar is not shown,
                // comparison mode stays off, the scene mode stays 0 and no frame is requested.
                v.Rex.VIEW_AVATAR_Show(true);
                v.Rex.VIEW_MODELCOMPARISON_SetViewMode(true);
                Assert.False(v.Rex.VIEW_AVATAR_IsShow());
                Assert.False(v.Rex.VIEW_MODELCOMPARISON_GetViewMode());
                Assert.Equal(0, v.Engine.Get("VIEW_SceneMode", 0));
                Assert.Equal(frames, v.Engine.ViewFrames);
            }
        }

        [Fact]
        public void XraySelectsEachIndexAndClears()
        {
            using (var v = new Viewer())
            {
                var e = v.Engine;
                // Selecting 1, 2 and 3 and then deselecting 2 leaves 1 and 3.
                v.Rex.VIEW_XRAY_SetSelected(new[] { 1, 2, 3 }, true);
                v.Rex.VIEW_XRAY_SetSelected(new[] { 2 }, false);
                Assert.Equal(new[] { 1, 3 }, e.ViewXrayItems.OrderBy(i => i));
                int frames = e.ViewFrames;
                v.Rex.VIEW_XRAY_SetSelected(new int[0], true);
                v.Rex.VIEW_XRAY_Clear();
                Assert.Empty(e.ViewXrayItems);
                // Two frames: one from the call with an empty index list and one from Clear.
                Assert.Equal(frames + 2, e.ViewFrames);
            }
        }

        [Fact]
        public void MiniViewObjectsOrHidden()
        {
            using (var v = new Viewer())
            {
                // Setting the objects stores the index array and requests one mini-view frame;
                // passing null hides the mini view, and the default of true makes a missing value
                // fail the assert.
                v.Rex.VIEW_MiniView_Show(true, 100, 80);
                v.Rex.VIEW_MiniView_SetObject3DByIndex(new[] { 4, 7, 9 });
                Assert.Equal(new[] { 4, 7, 9 }, v.Engine.Get<int[]>("VIEW_MiniView_Objects", null));
                Assert.Equal(1, v.Engine.ViewMiniFrames);
                v.Rex.VIEW_MiniView_SetObject3DByIndex(null);
                Assert.False(v.Engine.Get("VIEW_MiniView_Show", true));
            }
        }

        [Fact]
        public void MiniViewShowAfterDisposeDoesNothing()
        {
            var v = new Viewer();
            v.Dispose();
            // After disposal this call is expected to finish without throwing.
            v.Rex.VIEW_MiniView_Show(true, 100, 80);
        }

        [Theory]
        [InlineData("L", 20, 5, 0, 0)]
        [InlineData("M", 0, 0, 5, 20)]
        [InlineData("R", 0, 0, 5, 20)]
        public void MiniViewDragsAndWheel(string button, float turnX, float turnY, float panX, float panY)
        {
            using (var v = new Viewer())
            {
                // Builds a VIEW_MiniView_On<name>(x, y) call by reflection, so one test can drive
                // each button.
                Action<string, int, int> call = (name, x, y) => typeof(JalreRexNETInterop.JalreRex).GetMethod("VIEW_MiniView_On" + name).Invoke(v.Rex, new object[] { x, y });
                // The drag runs from (10, 10) to (15, 30), a change of 5 in x and 20 in y. The
                // left button turns, putting 20 into m[3] and 5 into m[4]; the middle and right
                // buttons pan, putting 5 into m[5] and 20 into m[6]. The move after the button is
                // released changes nothing.
                call(button + "ButtonDown", 10, 10);
                call("MouseMove", 15, 30);
                call(button + "ButtonUp", 15, 30);
                call("MouseMove", 50, 50);
                v.Rex.VIEW_MiniView_OnMouseWheel(-240, 3, 4);
                float[] m = v.Engine.ViewMini;
                Assert.Equal(new[] { turnX, turnY, panX, panY }, new[] { m[3], m[4], m[5], m[6] });
                // 1/1.21 equals 1/1.1 squared, one factor for each 120 units of the -240 wheel
                // delta.
                Assert.Equal(1 / 1.21, m[7], 4);
                Assert.Equal(1, *((byte*)v.Engine.Ctrl + 75));
            }
        }

        [Fact]
        public void MoldSegmentsAreNodeOrderPairs()
        {
            using (var v = new Viewer())
            {
                var e = v.Engine;
                e.Set("VIEW_CursorState", 2);
                int frames = e.ViewFrames;
                // A null segment list leaves the cursor state at 2 and requests no frame.
                v.Rex.VIEW_Mold_SetMoldLineSegmentShow(null, true);
                Assert.Equal(2, e.Get("VIEW_CursorState", 0));
                Assert.Equal(frames, e.ViewFrames);
                // Values are read as (first, second) pairs, here (10, 0) and (10, 1), with the
                // fifth value left without a partner; the pair (0, 10) stays shown, so order
                // matters.
                v.Rex.VIEW_Mold_SetMoldLineSegmentShow(new[] { 10, 0, 10, 1, 12 }, false);
                Assert.False(v.Rex.VIEW_Mold_GetMoldLineSegmentShow(10, 0));
                Assert.False(v.Rex.VIEW_Mold_GetMoldLineSegmentShow(10, 1));
                Assert.True(v.Rex.VIEW_Mold_GetMoldLineSegmentShow(0, 10));
                Assert.Equal(3, e.Get("VIEW_CursorState", 0));
                // Resetting shows every segment again.
                v.Rex.VIEW_Mold_ResetMoldLineSegmentShow();
                Assert.True(v.Rex.VIEW_Mold_GetMoldLineSegmentShow(10, 0));
            }
        }
    }
}
