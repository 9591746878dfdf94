using System;
using System.IO;
using JalreRexNETInterop;
using Xunit;
using Rex = JalreRexNETInterop.JalreRex;

namespace JalreRex.NET.Interop.Tests
{
    public unsafe class Drawing2DTests
    {
        /// <summary>Runs the mode, presses at (10, 10) and releases at (50, 30); the created object's id.</summary>
        private static int Draw(Viewer v, string mode = "Set2DViewCreateWithMeasureLength", params object[] args)
        {
            int id = -1;
            EventHandler<Drawing2DCreateObjectEventArgs> created = (s, a) => id = a.ID;
            v.Rex.OnDrawing2DCreateObjectEvent += created;
            Call(v, mode, args);
            v.Rex.Drawing2D_OnLButtonDown(10, 10);
            v.Rex.Drawing2D_OnLButtonUp(50, 30);
            v.Rex.OnDrawing2DCreateObjectEvent -= created;
            return id;
        }

        private static object Call(Viewer v, string name, params object[] args) =>
            typeof(Rex).GetMethod("Drawing2D_" + name, Array.ConvertAll(args, a => a.GetType())).Invoke(v.Rex, args);

        private static string Field(Viewer v, int id, int field) => v.Rex.Drawing2D_GetObjectinfoBy2DView(id).Split('§')[field];

        private static CD2DWnd_Objects* Obj(Viewer v, int id) => v.Engine.Drawing2D.At(v.Engine.Drawing2D.IndexOf(id));

        [Fact]
        public void CanvasGroupAndUndoRedo()
        {
            using (var v = new Viewer())
            {
                Assert.Equal(0, v.Rex.Drawing2D_AddCanvasBy2DView(800, 600));
                Assert.Equal(1, v.Rex.Drawing2D_AddCanvasBy2DView(400, 300));
                v.Rex.Drawing2D_SetSelectCanvasBy2DView(0);
                Assert.Equal(0, v.Rex.Drawing2D_GetSelectCanvasBy2DView());
                int id = v.Rex.Drawing2D_Set2DViewCreateWithGroup("G");
                Assert.Equal(id + "§1000", Field(v, id, 1) + "§" + Field(v, id, 2));
                v.Rex.Drawing2D_UndoFrom2DView();
                Assert.Equal("", v.Rex.Drawing2D_GetObjectAllinfoBy2DView());
                v.Rex.Drawing2D_RedoFrom2DView();
                Assert.Equal("G", Field(v, id, 6));
            }
        }

        [Fact]
        public void PressAndReleaseInACreateModeMakesAnObject()
        {
            using (var v = new Viewer())
            {
                v.Rex.Drawing2D_Set2DViewCreateWithMeasurePoint();
                Assert.Equal(1, v.Rex.Drawing2D_Is2DViewCreateMode());
                int id = Draw(v, "Set2DViewCreateWithMeasurePoint");
                Assert.Equal(0, v.Rex.Drawing2D_Is2DViewCreateMode());
                Assert.Equal(id, v.Rex.Drawing2D_Get2DViewPickObject(30, 20));
                Assert.Equal(-1, v.Rex.Drawing2D_Get2DViewPickObject(200, 200));
            }
        }

        [Fact]
        public void InputForwardsSelectEditAndDelete()
        {
            using (var v = new Viewer())
            {
                int id = Draw(v, "Set2DViewCreateObjectWithSubpicture", "a.png"), selected = 0;
                string text = null;
                ContextMenu2DArgs menu = null;
                v.Rex.OnDrawing2DSelectedObjectBy2DViewEvent += (s, a) => selected = a.ID;
                v.Rex.OnDrawing2DChangeTextEvent += (s, a) => text = a.Text;
                v.Rex.OnDrawing2DContextMenuEvent += (s, a) => menu = a;
                v.Rex.Drawing2D_OnLButtonDown(20, 20);
                v.Rex.Drawing2D_OnLButtonUp(20, 20);
                Assert.Equal(id, selected);
                v.Rex.Drawing2D_OnLButtonDblClk(20, 20);
                Assert.Equal("a.png", text);
                v.Rex.Drawing2D_OnRButtonDown(20, 20);
                Assert.Equal(1003, menu.SelectedObjectType);
                v.Rex.Drawing2D_OnKeyDown(0x2E);
                Assert.Equal("", v.Rex.Drawing2D_GetObjectAllinfoBy2DView());
            }
        }

        [Theory]
        [InlineData("CreateWithMeasureLengthByCurve", 4002)]
        [InlineData("CreateWithMeasureCrossPoint", 4005)]
        [InlineData("CreateWithMeasureLengthWithBracket", 4008)]
        [InlineData("CreateWithBracketText", 4009)]
        [InlineData("CreateWithMeasureLengthByXAxis", 10010)]
        [InlineData("CreateWithMeasureLengthByYAxis", 10011)]
        [InlineData("CreateWithMeasureLengthByRefEdge", 10014)]
        [InlineData("CreateObjectWithHeightRound", 111)]
        [InlineData("CreateObjectWithHeightRoundMeasurePoint", 10006)]
        [InlineData("CreateObjectWithShipGrid", 108)]
        [InlineData("CreateObjectWithDetailView", 3002)]
        [InlineData("CreateObjectWithCP0", 1)]
        [InlineData("CreateObjectWithCP1", 2)]
        [InlineData("CreateObjectWithCP2", 3)]
        [InlineData("CreateWithLevelMeasurePoint", 10004)]
        [InlineData("CreateWithLevelMeasureCrossPoint", 10005)]
        [InlineData("CreateWithMeasureModelEdgeExpand", 10007)]
        [InlineData("CreateWithMeasureLengthByXAxisWithBracket", 10012)]
        [InlineData("CreateWithMeasureLengthByYAxisWithBracket", 10013)]
        public void EachCreateModePassesItsCode(string mode, int code)
        {
            using (var v = new Viewer())
                Assert.Equal(code.ToString(), Field(v, Draw(v, "Set2DView" + mode), 2));
        }

        [Theory]
        [InlineData("DeleteWithMeasureModelEdge", 4006)]
        [InlineData("SelectWithMeasurePointBasePosition", 10001)]
        [InlineData("SelectWithMeasureLevelPointBasePosition", 10002)]
        [InlineData("CreateWithSelectMeasureLevelPointBasePosition", 10003)]
        [InlineData("MoveWithMeasureModelOffsetMove", 10008)]
        [InlineData("MoveWithMeasureModelSamePosition", 10009)]
        public void PickModesWorkOnTheClickedObjectUntilReleased(string mode, int code)
        {
            using (var v = new Viewer())
            {
                int id = Draw(v);
                Call(v, "Set2DView" + mode);
                v.Rex.Drawing2D_OnLButtonDown(20, 20);
                v.Rex.Drawing2D_OnLButtonUp(20, 20);
                if (code == 4006)
                {
                    Assert.Equal("", v.Rex.Drawing2D_GetObjectAllinfoBy2DView());
                    return;
                }
                Assert.Equal(code.ToString(), Field(v, id, 5));
                v.Rex.Drawing2D_Release2DViewSelectModelWithMeasurePointBasePosition();
                Assert.Equal("0", Field(v, id, 5));
                Assert.Equal(0, v.Rex.Drawing2D_Is2DViewCreateMode());
            }
        }

        [Theory]
        [InlineData(1, "1")]
        [InlineData(2, "0")]
        [InlineData(-1, "0")]
        public void OnlyOneSelects(int select, string selected)
        {
            using (var v = new Viewer())
            {
                int id = Draw(v);
                v.Rex.Drawing2D_SelectObjectBy2DView(id, 1);
                v.Rex.Drawing2D_SelectObjectBy2DView(id, select);
                Assert.Equal(selected, Field(v, id, 8));
            }
        }

        [Fact]
        public void AllCallsReachThe2DAnd3DObjects()
        {
            using (var v = new Viewer())
            {
                int flat = Draw(v);
                v.Rex.Drawing2D_Add2DViewSeamSymbolBy3DModel();
                int solid = v.Rex.Drawing2D_GetCurrentWork3DObjectBy2DView();
                v.Rex.Drawing2D_SelectAllObjectBy2DView();
                Assert.Equal("11", Field(v, flat, 8) + Field(v, solid, 8));
                v.Rex.Drawing2D_UnselectAllObjectBy2DView();
                Assert.Equal("00", Field(v, flat, 8) + Field(v, solid, 8));
                v.Rex.Drawing2D_HideAllObjectBy2DView();
                Assert.Equal(0, Obj(v, flat)->m_bShow + Obj(v, solid)->m_bShow);
                v.Rex.Drawing2D_ShowAllObjectBy2DView();
                Assert.Equal(2, Obj(v, flat)->m_bShow + Obj(v, solid)->m_bShow);
                v.Rex.Drawing2D_DeleteAllNonObjectBy2DView();
                Assert.StartsWith("0§" + solid + "§", v.Rex.Drawing2D_GetObjectAllinfoBy2DView());
                v.Rex.Drawing2D_Delete2DViewMeasureObjectWithSelect3DObj();
                Assert.Equal("", v.Rex.Drawing2D_GetObjectAllinfoBy2DView());
            }
        }

        [Fact]
        public void InfoListsRecordsInSlotOrder()
        {
            using (var v = new Viewer())
            {
                int group = v.Rex.Drawing2D_Set2DViewCreateWithGroup("G");
                int folder = v.Rex.Drawing2D_Set2DViewCreateWithFolder("F");
                v.Rex.Drawing2D_Update2DViewObject(group, "H");
                v.Rex.Drawing2D_SelectObjectBy2DView(folder, 1);
                Assert.Equal($"0§{group}§1000§0§0§0§H§0§0↕1§{folder}§1001§0§0§0§F§0§1", v.Rex.Drawing2D_GetObjectAllinfoBy2DView());
            }
        }

        [Theory]
        [InlineData("template")]
        [InlineData("unused")]
        [InlineData("erased")]
        [InlineData("unknown")]
        public void InfoSkipsTemplatesUnusedErasedAndUnknown(string kind)
        {
            using (var v = new Viewer())
            {
                int id = kind == "template" ? Draw(v, "Draw2DViewTemplate", "t.dwg") : Draw(v);
                if (kind == "unused") Obj(v, id)->m_bUse = 0;
                if (kind == "erased") Obj(v, id)->m_bErase = 1;
                if (kind == "unknown") id = 99;
                Assert.Equal("", v.Rex.Drawing2D_GetObjectinfoBy2DView(id));
                Assert.Equal(kind == "unknown", v.Rex.Drawing2D_GetObjectAllinfoBy2DView() != "");
            }
        }

        [Theory]
        [InlineData("ObjectItemLineType", 3, 3)]
        [InlineData("ObjectItemTextHeight", 10f, 10f)]
        [InlineData("ObjectItemTextBoxThickness", 0.5f, 0.5f)]
        [InlineData("ObjectItemLineThickness", 2.5f, 2.5f)]
        [InlineData("ObjectItemRoundScale", 2f, 2f)]
        [InlineData("MeasureFloatingNumber", 3, 3)]
        [InlineData("MeasureLineCurvature", 0.25f, 0.25f)]
        [InlineData("UseMeasureWithBracket", true, 1)]
        [InlineData("TextUnderLine", true, true)]
        public void ItemSetterReachesItsGetterAndUnknownIdsGetZero(string item, object value, object read)
        {
            using (var v = new Viewer())
            {
                int id = Draw(v);
                Call(v, "Set2DView" + item, id, value);
                Call(v, "Set2DView" + item, 99, value);
                Assert.Equal(read, Call(v, "Get2DView" + item, id));
                Assert.Equal(0.0, Convert.ToDouble(Call(v, "Get2DView" + item, 99)));
            }
        }

        [Fact]
        public void FixedOffsetsMatchTheObjectFields()
        {
            using (var v = new Viewer())
            {
                int id = Draw(v);
                Assert.Equal(1f, v.Rex.Drawing2D_Get2DViewObjectItemRoundScale(id));
                v.Rex.Drawing2D_Set2DViewObjectItemTextHeight(id, 10f);
                Assert.Equal(3.527f, Obj(v, id)->m_fTextHeight, 5);
                v.Rex.Drawing2D_SetStrikethrough(id, true);
                Assert.False(v.Rex.Drawing2D_Get2DViewTextUnderLine(id));
                v.Rex.Drawing2D_SetUnderLined(id, true);
                Assert.True(v.Rex.Drawing2D_Get2DViewTextUnderLine(id));
                Assert.Equal(1, Obj(v, id)->m_bStrikethrough);
                Assert.Equal(0f, v.Rex.Drawing2D_GetSelectedObjectScaleBy2DView());
                v.Rex.Drawing2D_SelectObjectBy2DView(id, 1);
                v.Rex.Drawing2D_RescaleObjectBy2DView(id, 3f);
                Assert.Equal(3f, v.Rex.Drawing2D_GetSelectedObjectScaleBy2DView());
                Obj(v, id)->m_n3DObjectID = 77;
                v.Rex.Drawing2D_SetMeasureObjectMirrorBy2DView(id, true, false, true);
                Assert.Equal(new[] { true, false, true }, v.Engine.Get<bool[]>("Drawing2D_SetMeasureObjectMirrorBy2DView:77", null));
            }
        }

        [Theory]
        [InlineData(1f, 0.5f, 0f, 0x7FFFu)]
        [InlineData(0.25f, 0f, 1f, 0xFF003Fu)]
        public void ColourPacksAsBgrTruncated(float r, float g, float b, uint colour)
        {
            using (var v = new Viewer())
            {
                int id = Draw(v);
                CD2DWnd_Objects* o = Obj(v, id);
                o->m_fColorRed = r; o->m_fColorGreen = g; o->m_fColorBlue = b;
                Assert.Equal(colour, v.Rex.Drawing2D_Get2DViewObjectItemColor(id));
            }
        }

        [Fact]
        public void TableSizeFollowsRowAndColumnNotCellCount()
        {
            using (var v = new Viewer())
            {
                Assert.Equal(0, v.Rex.Drawing2DGet2DViewTableRowNum() + v.Rex.Drawing2DGet2DViewTablecolumnNum());
                v.Rex.Drawing2D_Set2DViewCreateWithVerticalTable(7, 3, 4, false, 0);
                Assert.Equal(3, v.Rex.Drawing2DGet2DViewTableRowNum());
                Assert.Equal(4, v.Rex.Drawing2DGet2DViewTablecolumnNum());
            }
        }

        [Fact]
        public void Selected3DObjectsRotateInRadiansMirrorAndRescale()
        {
            using (var v = new Viewer())
            {
                v.Rex.Drawing2D_Add2DViewResultMeasurePointBy3DModel();
                int id = v.Rex.Drawing2D_GetCurrentWork3DObjectBy2DView();
                v.Rex.Drawing2D_SelectObjectBy2DView(id, 1);
                v.Rex.Drawing2D_SetSelected3DRotateAngleBy2DView(90f);
                v.Rex.Drawing2D_SetSelected3DRotateBy2DView();
                Assert.Equal(1.570796f, Obj(v, id)->m_fRotate, 5);
                v.Rex.Drawing2D_SetSelected3DMirrorBy2DView(false, true);
                Assert.Equal(1, Obj(v, id)->m_bMirrorY - Obj(v, id)->m_bMirrorX);
                v.Rex.Drawing2D_RescaleAll3DObjectBy2DView(2f);
                Assert.Equal(2f, v.Rex.DRAWING2D_ModelScale);
                v.Rex.Drawing2D_UnselectCurrentWorkObjectBy2DView();
                Assert.Equal(-1, v.Rex.Drawing2D_GetCurrentWork3DObjectBy2DView());
            }
        }

        [Theory]
        [InlineData(true, 1f)]
        [InlineData(false, 0.1f)]
        public void BackgroundReverseIsWhiteElseDarkGrey(bool reverse, float level)
        {
            using (var v = new Viewer())
            {
                v.Rex.Drawing2D_Set2DViewBackgroundReverse(reverse);
                Assert.Equal(new[] { level, level, level }, v.Engine.Get<float[]>("Drawing2D_2DViewBackgroundColor", null));
            }
        }

        [Fact]
        public void TemplateAnchorsAreLoweredByOne()
        {
            using (var v = new Viewer())
            {
                v.Rex.Drawing2D_AddCanvasBy2DView(100, 60);
                v.Rex.Drawing2D_Draw2DViewTemplate("t", 200, 100, 2, 2);
                v.Rex.Drawing2D_Draw2DViewTemplate("t", 200, 100);
                v.Rex.Drawing2D_Draw2DViewTemplate("t");
                Assert.Equal(new[] { 150f, 200f, 0f }, Array.ConvertAll(new[] { 0, 1, 2 }, i => v.Engine.Drawing2D.At(i)->m_fLeft));
                v.Rex.Drawing2D_RemoveEmptyTemplateBorders();
                Assert.Empty(v.Engine.Drawing2D.Objects);
            }
        }

        [Theory]
        [InlineData(0, "_RELEASE2010")]
        [InlineData(5, "_RELEASE2022")]
        [InlineData(9, "_RELEASE2010")]
        public void ExportMapsTheVersionAndDefaultsTo2010(int version, string release)
        {
            using (var v = new Viewer())
            {
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dwg");
                v.Rex.Drawing2D_ExportCurrentModelToDWG(file, version);
                try { Assert.Contains("DWG " + release + " asked", File.ReadAllText(file)); }
                finally { File.Delete(file); }
            }
        }

        [Fact]
        public void MoveTakesTheParentFirstAndAutoGroupUsesTheSelectedGroup()
        {
            using (var v = new Viewer())
            {
                int group = v.Rex.Drawing2D_Set2DViewCreateWithGroup("G"), id = Draw(v);
                v.Rex.Drawing2D_Move2DViewObject(id, group);
                Assert.Equal(group, Obj(v, id)->m_nParentID);
                v.Rex.Drawing2D_SelectObjectBy2DView(group, 1);
                v.Rex.Drawing2D_Set2DViewCreateObjectAutoGroup(true);
                Assert.Equal(group, Obj(v, Draw(v))->m_nParentID);
            }
        }
    }
}
