using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace JalreRex.NET.Interop.Tests
{
    /// <summary>
    /// Unsafe because the tests read and write the native control and node structures through
    /// pointers.
    /// </summary>
    public unsafe class ModelTests
    {
        // Index 0 root (id 1); 1 body a (box x 0..1); 2 group g; 3 body b (box x 5..6) under g.
        private static Module1.ModelNode[] Seed(Viewer v)
        {
            // Each node's parent is given by its index in this array, and -1 makes it the root.
            // Box values are min x, y, z then max x, y, z, so index 3 of a box is its max x.
            var e = v.Engine;
            return new[] { e.ModelAddNode(-1, "f", false, null), e.ModelAddNode(0, "a", true, new float[] { 0, 0, 0, 1, 1, 1 }),
                e.ModelAddNode(0, "g", false, null), e.ModelAddNode(2, "b", true, new float[] { 5, 0, 0, 6, 1, 1 }) };
        }

        [Fact]
        public void ModelCountsMeshesFilesAndMetadata()
        {
            using var v = new Viewer(); var r = v.Rex; Seed(v);
            // The temporary file is deleted right after loading, and the authority file count of 1
            // is still read afterwards.
            string path = Path.GetTempFileName();
            v.Engine.ModelLoadFile(path, true);
            File.Delete(path);
            v.Engine.ModelAddMetaData(7, 3, new byte[] { 1, 2 });
            // Only bodies a and b count as meshes; the root and group g do not.
            Assert.Equal((2, 1), (r.MODEL_GetMeshCount(), r.MODEL_SECURITY_GetAuthorityFileCount()));
            Assert.Equal(new byte[] { 1, 2 }, r.MODEL_METADATA_GetBlock(7, 3));
        }

        [Theory]
        [InlineData(0, 1f)]
        [InlineData(1, 6f)]
        [InlineData(2, null)]
        public void RebuildBoundBoxModeChoosesTheRebuild(int mode, float? maxX)
        {
            // Body b is hidden, so mode 0 boxes only visible body a (max x 1), mode 1 takes in
            // hidden b too (max x 6), and mode 2 leaves no box.
            using var v = new Viewer(); Seed(v)[3].Visible = false;
            v.Rex.MODEL_RebuildBoundBox(mode);
            Assert.Equal(maxX, v.Engine.ModelBox?[3]);
        }

        [Fact]
        public void MetadataReadersAndTheDeletedBit()
        {
            using var v = new Viewer(); var r = v.Rex; var e = v.Engine;
            // Type 7 gets ids 3, 8 and a zero-length id 6; type 8 gets id 9.
            foreach (var (type, id, size) in new[] { (7, 3, 1), (7, 8, 1), (7, 6, 0), (8, 9, 1) }) e.ModelAddMetaData(type, id, new byte[size]);
            // Without the licence both calls return false and leave block 7/8 in place.
            Assert.False(r.MODEL_METADATA_Delete(7, 8) || r.MODEL_METADATA_Clear(7));
            Assert.True(r.MODEL_METADATA_Exist(7, 8));
            // Flagged as MODEL_METADATA_Delete does behind the licence.
            Module1.ModelMetaData_GetBlock(e.Ctrl, 1)->mStatus |= 1;
            // The total count of 4 still includes the flagged block, but the count for type 7
            // skips it (ids 3 and 6 remain). The max id of type 7 is still 8, and a type with no
            // blocks gives -1.
            Assert.Equal((4, 2, 8, -1), (r.MODEL_METADATA_GetCount(), r.MODEL_METADATA_GetCount(7), r.MODEL_METADATA_GetMaxId(7), r.MODEL_METADATA_GetMaxId(5)));
            // Ids come back in insertion order, with the flagged id 8 left out.
            Assert.Equal(new[] { 3, 6 }, r.MODEL_METADATA_GetBlockIdList(7));
            // A zero-length block reads back as null, just like a deleted one.
            Assert.Equal((false, null, null), (r.MODEL_METADATA_Exist(7, 8), r.MODEL_METADATA_GetBlock(7, 8), r.MODEL_METADATA_GetBlock(7, 6)));
            Assert.Null(r.MODEL_METADATA_GetBlock(9, 3));
            // A block added again under the deleted one's type and id is the one read back.
            e.ModelAddMetaData(7, 8, new byte[] { 5 });
            Assert.Equal(new byte[] { 5 }, r.MODEL_METADATA_GetBlock(7, 8));
        }

        [Fact]
        public void ModelTreeExpandShowsChildRows()
        {
            using var v = new Viewer(); var r = v.Rex; Seed(v);
            // While only the root row is shown the point hits nothing. Once the root is expanded,
            // the same point lands on node a.
            Assert.Equal(-1, r.MODELTREE_GetNodeMouseHit(0, 18));
            r.MODELTREE_Expand(new[] { 0 });
            Assert.Equal(1, r.MODELTREE_GetNodeMouseHit(0, 18));
        }

        // op 0 Expand, 1 Collapse, 2 LockUnlock (which focuses only a shown row: node 1's root is collapsed).
        [Theory]
        [InlineData(0, new[] { 3, 1 }, 1)]
        [InlineData(0, new[] { 1, 2 }, 1)]
        [InlineData(1, new[] { 9, 2 }, 2)]
        [InlineData(1, new[] { 9 }, -1)]
        [InlineData(0, null, -1)]
        [InlineData(2, new[] { 1 }, -1)]
        [InlineData(2, new[] { 1, 0 }, 0)]
        public void TreeBatchFocusesTheShallowestNode(int op, int[] index, int focus)
        {
            using var v = new Viewer(); var r = v.Rex; Seed(v);
            if (op == 0) r.MODELTREE_Expand(index);
            else if (op == 1) r.MODELTREE_Collapse(index);
            else r.MODELTREE_LockUnlock(index, true);
            Assert.Equal(focus, v.Engine.ModelTreeFocus);
        }

        [Fact]
        public void TreeLockAndFocusFollowShownRows()
        {
            using var v = new Viewer(); var r = v.Rex; var n = Seed(v);
            // Locking group g locks its body b too, and it marks the tree widget dirty.
            r.MODELTREE_LockUnlock(new[] { 2 }, true);
            Assert.Equal(new[] { false, false, true, true }, n.Select(x => x.Locked));
            Assert.Equal(1, v.Engine.Ctrl->modeltree.ph_modeltree_wg_dirty);
            // Node b sits under collapsed g, so it gets no focus until Expand brings its row into
            // view.
            r.MODELTREE_FocusItem(3);
            Assert.Equal(-1, v.Engine.ModelTreeFocus);
            r.MODELTREE_Expand(3);
            Assert.Equal(3, v.Engine.ModelTreeFocus);
            // With all four rows shown, -2 moves focus from row 3 to row 1. Selection follows
            // focus and leaves node b.
            r.MODELTREE_MoveFocusTreeItem(-2);
            Assert.True(v.Engine.ModelTreeFocus == 1 && n[1].Selected && !n[3].Selected);
        }

        [Fact]
        public void Object3DFindsNodesAndBodiesById()
        {
            using var v = new Viewer(); var r = v.Rex; var n = Seed(v);
            // Body b has both node and body index 3. Node a's sibling is group g at index 2.
            Assert.Equal((3, 3, 2), (r.OBJECT3D_GetNodeIndex(n[3].Id), r.OBJECT3D_GetBodyIndex(n[3].BodyId), r.OBJECT3D_GetSiblingIndex(1)));
            Assert.Equal((-1, -1), (r.OBJECT3D_GetNodeIndex(99), r.OBJECT3D_GetBodyIndex(-1)));
            ((BstShapeWithAttr*)n[1].Bst)->m_leaf = 0;
            Assert.Equal(-1, r.OBJECT3D_GetNodeIndex(n[1].Id));
        }

        // Body a is rigid, body b fitting.
        [Theory]
        [InlineData(true, 0, false, false, false)]
        [InlineData(false, 0, true, true, true)]
        [InlineData(true, 1, false, false, true)]
        [InlineData(true, 2, false, true, false)]
        [InlineData(true, 3, true, true, true)]
        [InlineData(true, 3, false, false, false)]
        [InlineData(false, 4, false, false, false)]
        [InlineData(false, 4, true, true, true)]
        [InlineData(true, 9, false, true, true)]
        public void ShowByTypePicksTheObjects(bool start, int type, bool visible, bool rigid, bool fitting)
        {
            using var v = new Viewer(); var n = Seed(v);
            n[3].Fitting = true;
            foreach (var x in n) x.Visible = start;
            v.Rex.OBJECT3D_Show(type, visible);
            // Byte 52 of the control is set to 1 for every type, even one that changes no node.
            Assert.Equal((rigid, fitting, (byte)1), (n[1].Visible, n[3].Visible, ((byte*)v.Engine.Ctrl)[52]));
        }

        [Fact]
        public void ShowByIndexHidesForFalse()
        {
            using var v = new Viewer(); var n = Seed(v);
            // Hiding group g also hides its body b, while the root and a stay shown.
            v.Rex.OBJECT3D_Show(new[] { 2 }, false);
            Assert.Equal(new[] { true, true, false, false }, n.Select(x => x.Visible));
        }

        [Theory]
        [InlineData(0, false, false)]
        [InlineData(1, true, false)]
        [InlineData(2, false, true)]
        [InlineData(3, false, true)]
        public void DisassemblyOptionKeepsOneFlagAtMost(int option, bool flow, bool upward)
        {
            using var v = new Viewer();
            // Option 2 is set first, so each case shows what the second option clears. 0 clears
            // both flags, 1 keeps only flow, and 2 and 3 keep only upward.
            v.Rex.OBJECT3D_DisassemblyOption(2);
            v.Rex.OBJECT3D_DisassemblyOption(option);
            Assert.Equal((flow, upward), (v.Engine.Get("OBJECT3D_DisassemblyFlow", false), v.Engine.Get("OBJECT3D_DisassemblyUpward", false)));
        }

        [Theory]
        [InlineData(-1, 2, false)]
        [InlineData(4, -1, false)]
        [InlineData(4, 2, true)]
        public void DisassemblySetNodeRefusesNegatives(int id, int index, bool set)
        {
            using var v = new Viewer(); Seed(v);
            // A negative id or index returns false and records nothing.
            Assert.Equal(set, v.Rex.OBJECT3D_DisassemblySetNode(id, index, true));
            Assert.Equal(set, v.Engine.Object3DDisassembly.ContainsKey(3));
        }

        // Byte 76 + k of the control marks box mode k (0 none, 1 move, 2 edge).
        [Theory]
        [InlineData(1, 2, false, true, 2)]
        [InlineData(2, 1, true, false, 1)]
        [InlineData(1, 7, false, false, 0)]
        [InlineData(2, 0, false, false, 0)]
        public void SelectObjectByBoxLeavesTheOldBox(int first, int mode, bool move, bool edge, int marked)
        {
            using var v = new Viewer(); var e = v.Engine;
            // A first mode is set so each case shows the second one replacing it. Out-of-range 7
            // and 0 both clear both flags and mark mode 0.
            v.Rex.OBJECT3D_SELECTION_SelectObjectByBox(first);
            v.Rex.OBJECT3D_SELECTION_SelectObjectByBox(mode);
            Assert.Equal((move, edge), (e.Get("OBJECT3D_SELECTION_MoveBox", false), e.Get("OBJECT3D_SELECTION_EdgeBox", false)));
            Assert.Equal(Enumerable.Range(0, 3).Select(k => k == marked ? 1 : 0), Enumerable.Range(76, 3).Select(k => (int)((byte*)e.Ctrl)[k]));
        }

        // Body a starts selected, fitting body b hidden.
        [Theory]
        [InlineData(0, false, false, false)]
        [InlineData(1, true, true, false)]
        [InlineData(2, false, true, true)]
        [InlineData(5, true, false, false)]
        public void SelectByModeClearsAllOrFitting(int mode, bool a, bool b, bool bShown)
        {
            // Mode 0 deselects all. Mode 1 adds b but leaves it hidden. Mode 2 deselects a,
            // selects fitting b and shows it. Mode 5 changes nothing.
            using var v = new Viewer(); var n = Seed(v);
            n[3].Fitting = n[1].Selected = true;
            n[3].Visible = false;
            v.Rex.OBJECT3D_SELECTION_Select(mode);
            Assert.Equal((a, b, bShown), (n[1].Selected, n[3].Selected, n[3].Visible));
        }

        [Fact]
        public void SelectByIndexAndScreenBox()
        {
            using var v = new Viewer(); var r = v.Rex; var n = Seed(v);
            // Selecting group g selects its body b and sets the group's RenderState to 2.
            // Deselecting puts it back to 0; body a is never touched.
            r.OBJECT3D_SELECTION_Select(new[] { 2 }, true);
            Assert.True(n[3].Selected && n[2].RenderState == 2 && !n[1].Selected);
            r.OBJECT3D_SELECTION_Select(new[] { 2 }, false);
            Assert.True(!n[3].Selected && n[2].RenderState == 0);
            // Corners in any order: the box x -1..2, screen y -2..1.
            r.OBJECT3D_SELECTION_SelectByScreenBox(2, 1, -1, -2, true);
            Assert.True(n[1].Selected && !n[3].Selected);
        }

        [Theory]
        [InlineData(false, 0, 0.01f)]
        [InlineData(false, 150, 1.5f)]
        [InlineData(true, 0, 0.01f)]
        [InlineData(true, 80, 0.8f)]
        public void AlphaRaisesZeroAndScalesByAHundredth(bool selected, int alpha, float sent)
        {
            using var v = new Viewer(); var r = v.Rex; var n = Seed(v);
            n[1].Selected = true;
            if (selected) r.OBJECT3D_COLOR_SetAlphaSelected(alpha);
            else r.OBJECT3D_COLOR_SetAlpha(new[] { 9, 1 }, alpha);
            Assert.Equal(sent, n[1].Alpha, 5);
            r.OBJECT3D_COLOR_SetColorSelected(0xFF0000FF);
            // Restore puts alpha back to 1 and clears both custom flags set by the alpha and
            // colour calls.
            r.OJBECT3D_COLOR_Restore();
            Assert.True(n[1].Alpha == 1f && !n[1].CustomAlpha && !n[1].CustomColor);
        }

        [Fact]
        public void MoveWithDistanceReusesTheQueueUntilARestore()
        {
            using var v = new Viewer(); var r = v.Rex; var n = Seed(v);
            r.OBJECT3D_TRANSFORM_TranslateOffset = 2f;
            // With offset 2 the first move gives 2. Restoring an empty list keeps the queue, so
            // the move with an empty list moves node 1 again, to 4.
            r.OBJECT3D_TRANSFORM_MoveWithDistance(new[] { 1 }, 0);
            r.OBJECT3D_TRANSFORM_RestoreObject3DTransform(new int[0]);
            r.OBJECT3D_TRANSFORM_MoveWithDistance(new int[0], 0);
            Assert.Equal((4f, 1), (n[1].Move[0], v.Engine.Ctrl->bOBJECT3D_TRANSFORM_MOVE_OR_MOVERECURSIVE));
            // RestoreTransform resets the move and empties the queue, so the next move with an
            // empty list moves nothing.
            r.OBJECT3D_TRANSFORM_RestoreTransform();
            r.OBJECT3D_TRANSFORM_MoveWithDistance(new int[0], 0);
            Assert.Equal(0f, n[1].Move[0]);
        }

        [Fact]
        public void MoveBodyGroupsBodiesAndGripsTheirParents()
        {
            using var v = new Viewer(); var r = v.Rex; Seed(v);
            // Adding group g puts it and its body b in group 7; the root and body a stay at -1.
            r.OBJECT3D_MOVE_BODY_Add(2, 7);
            Assert.Equal(new[] { -1, -1, 7, 7 }, Enumerable.Range(0, 4).Select(r.OBJECT3D_MOVE_BODY_GetGroupId));
            r.OBJECT3D_MOVE_BODY_Clear();
            Assert.Equal(-1, r.OBJECT3D_MOVE_BODY_GetGroupId(3));
            // A grip added on body b is recorded as its parent g, index 2.
            r.OBJECT3D_MOVE_BODY_AddGrip(new[] { 3 }, true);
            Assert.Equal(new[] { 2 }, v.Engine.Object3DGrips);
            r.OBJECT3D_MOVE_BODY_Enable(true, 5);
            Assert.True(v.Engine.Get("OBJECT3D_MOVE_BODY_Kind", false));
        }

        [Theory]
        [InlineData(-5, -1)]
        [InlineData(1, 0)]
        [InlineData(2, 2)]
        [InlineData(7, 4)]
        public void SobelEdgeWidthMapsToFourSettings(int width, int stored)
        {
            using var v = new Viewer();
            // A preset of 9 makes each case show the value written. Widths up to 0 store -1, 1
            // stores 0, 2 stores 2 and 7 stores 4.
            v.Engine.Object3DNodeGroup(3)->m_nSobelEdgeWidthType = 9;
            v.Rex.OBJECT3D_CUSTOMGROUP_SetSobelEdgeWidth(3, width);
            Assert.Equal(stored, v.Rex.OBJECT3D_CUSTOMGROUP_GetSobelEdgeWidth(3));
        }

        [Fact]
        public void CustomGroupDefaultsForUnknownGroup()
        {
            using var v = new Viewer(); var r = v.Rex;
            v.Engine.Object3DNodeGroup(3)->m_nSobelEdgeType = 1;
            v.Engine.Object3DNodeGroup(5)->m_nSobelEdgeType = 2;
            Assert.Equal((true, false), (r.OBJECT3D_CUSTOMGROUP_GetSobelEdgeDotted(3), r.OBJECT3D_CUSTOMGROUP_GetSobelEdgeDotted(5)));
            // Group 4 was never set up, so the width written to it is not kept and every getter
            // returns its default.
            r.OBJECT3D_CUSTOMGROUP_SetSobelEdgeWidth(4, 2);
            Assert.Equal((-1, false, 0u, false), (r.OBJECT3D_CUSTOMGROUP_GetSobelEdgeWidth(4), r.OBJECT3D_CUSTOMGROUP_GetUseSobelEdgeCustomColor(4),
                r.OBJECT3D_CUSTOMGROUP_GetSobelEdgeCustomColor(4), r.OBJECT3D_CUSTOMGROUP_GetSobelEdgeDotted(4)));
        }

        [Theory]
        [InlineData(false, false, true)]
        [InlineData(true, false, false)]
        [InlineData(true, true, true)]
        public void LockedHiddenNodeCannotBeUnlocked(bool lockedHidden, bool noInterface, bool can)
        {
            // A locked-hidden node cannot be unlocked while it has an interface. With m_pInterface
            // null the call returns true again.
            using var v = new Viewer(); var n = Seed(v)[1];
            n.LockedHidden = lockedHidden;
            if (noInterface) n.Native->m_pInterface = null;
            Assert.Equal(can, v.Rex.OBJECT3D_LOCKEDHIDDEN_CanUnlocked(1));
        }

        [Fact]
        public void PyramidOnlyOnABody()
        {
            using var v = new Viewer(); var r = v.Rex;
            Seed(v);
            // A pyramid is accepted on body a but refused on group g. A sphere on body a returns
            // false.
            Assert.Equal((true, false, false), (r.BODY_PRIMITIVE_SetPrimitivePyramid(1), r.BODY_PRIMITIVE_SetPrimitivePyramid(2), r.BODY_PRIMITIVE_SetPrimitiveSphere(1)));
        }

        [Fact]
        public void MaterialFileNeedsTextureNotBump()
        {
            using var v = new Viewer(); var r = v.Rex;
            string path = Path.GetTempFileName();
            // A 3 by 2 image, so each entry reads texture width and height, then bump width and
            // height, or zeros without a bump.
            using (var bmp = new Bitmap(3, 2)) bmp.Save(path);
            // A missing texture returns -1 even with a readable bump file.
            Assert.Equal(-1, r.OBJECT3D_MATERIAL_Add("no-such.png", path));
            int plain = r.OBJECT3D_MATERIAL_Add(path, null), bumped = r.OBJECT3D_MATERIAL_Add(path, path);
            File.Delete(path);
            Assert.Equal(new[] { 3, 2, 0, 0 }, v.Engine.Object3DMaterials[plain]);
            Assert.Equal(new[] { 3, 2, 3, 2 }, v.Engine.Object3DMaterials[bumped]);
        }

        [Fact]
        public void ShapeDrawingsDeleteByIdAndGroup()
        {
            using var v = new Viewer(); var e = v.Engine;
            // Two shapes in group 5 and one in group 6. Deleting a by id and then group 6 leaves
            // only b.
            int a = e.ModelAddShape(5), b = e.ModelAddShape(5), c = e.ModelAddShape(6);
            v.Rex.SHAPE_DRAWING_Delete(new[] { a });
            v.Rex.SHAPE_DRAWING_DeleteGroup(new[] { 6 });
            Assert.Equal(new[] { b }, e.ModelShapes.Keys);
        }

        [Fact]
        public void MeshAndGeoUtilRefusedWithoutLicence()
        {
            using var v = new Viewer(); var r = v.Rex; var n = Seed(v);
            n[1].Selected = n[3].Selected = true;
            // Without the licence these calls return -1 or do nothing: the mesh count stays 2 and
            // body a's max x stays 1.
            Assert.Equal((-1, -1, -1f), (r.MESH_MergeShape(3, 1), r.MESH_GetMaxId(), r.GEOUTIL_GetShortestDistanceByPartToPart(new[] { 1 }, new[] { 3 })));
            r.MESH_MergeBody();
            r.MESH_CutSurfaceWithBaseSurface();
            r.GEOUTIL_AddGeoHiCurveCreateIntersectionPolyline();
            Assert.Equal((2, 1f), (r.MODEL_GetMeshCount(), n[1].Box[3]));
        }

        [Fact]
        public void FrameShowAndGridSystem()
        {
            using var v = new Viewer(); var r = v.Rex;
            r.FRAME_Show(true);
            Assert.True(r.FRAME_IsShow());
            r.FRAME_Show(false);
            // Grid lines are refused until a grid system is begun, and showing the frame does not
            // begin one.
            Assert.False(r.FRAME_IsShow() || r.FRAME_AddGridLine(0, 1, 0f));
            r.FRAME_BeginCreateGridSystem();
            Assert.True(r.FRAME_HasGridSystem && r.FRAME_AddGridLine(0, 1, 0f));
            r.FRAME_Clear();
            Assert.False(r.FRAME_HasGridSystem);
        }

        [Theory]
        [InlineData(false, new int[0], true)]
        [InlineData(true, new int[0], true)]
        [InlineData(true, new[] { 0, 1 }, true)]
        [InlineData(true, new[] { 1, 2 }, true)]
        [InlineData(true, new[] { 0, 1, 2 }, false)]
        public void FrameIsEmptyUnlessEveryAxisHasLines(bool begin, int[] axes, bool empty)
        {
            using var v = new Viewer();
            // The frame stays empty until each of axes 0, 1 and 2 has at least one line.
            if (begin) v.Rex.FRAME_BeginCreateGridSystem();
            foreach (int a in axes) v.Rex.FRAME_AddGridLine(a, 1, 5f);
            Assert.Equal(empty, v.Rex.FRAME_IsEmpty());
        }

        [Theory]
        [InlineData(false, true, false)]
        [InlineData(true, true, true)]
        [InlineData(true, false, false)]
        public void VizXmlFlagIsReadOnlyWhenInUse(bool grid, bool visible, bool read)
        {
            using var v = new Viewer();
            // The VIZXML flag is read only once a grid system exists; otherwise false comes back
            // whatever it holds.
            if (grid) v.Rex.FRAME_BeginCreateGridSystem();
            v.Engine.ModelGridVizXmlVisible = visible;
            Assert.Equal(read, v.Rex.FRAME_GetVisibleFlagFromVIZXML());
        }

        [Fact]
        public void FrameOptionsReadDefaultsWithoutAView()
        {
            using var v = new Viewer(); var r = v.Rex; var ctrl = v.Engine.Ctrl; var view = ctrl->m_pView;
            r.FRAME_XYPlane = false;
            r.FRAME_BringToFront = true;
            r.FRAME_Color = 5;
            r.FRAME_BeginCreateGridSystem();
            // The view is put back before asserting, so a failed check cannot leave the control
            // without a view. Without a view the getters give defaults true, false, 0 and false.
            ctrl->m_pView = null;
            var none = (r.FRAME_XYPlane, r.FRAME_BringToFront, r.FRAME_Color, r.FRAME_HasGridSystem);
            ctrl->m_pView = view;
            Assert.Equal((true, false, 0u, false), none);
            Assert.Equal((false, true, 5u, true), (r.FRAME_XYPlane, r.FRAME_BringToFront, r.FRAME_Color, r.FRAME_HasGridSystem));
        }

        [Fact]
        public void ReferenceAxisSelectionFalseDeselects()
        {
            using var v = new Viewer(); var r = v.Rex;
            r.REFERENCEAXIS_AddBy3Point();
            r.REFERENCEAXIS_AddBy2Point1Edge();
            r.REFERENCEAXIS_Select(1, true);
            r.REFERENCEAXIS_Activate(0, false);
            Assert.Equal((1, 0), (r.REFERENCEAXIS_GetSelected(), r.REFERENCEAXIS_GetActivated()));
            // Selecting with false clears the selection to -1. Reset also clears the activated
            // axis.
            r.REFERENCEAXIS_Select(1, false);
            Assert.Equal(-1, r.REFERENCEAXIS_GetSelected());
            r.REFERENCEAXIS_Reset();
            Assert.Equal(-1, r.REFERENCEAXIS_GetActivated());
        }
    }
}
