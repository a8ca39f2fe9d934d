/*
 * Each test builds a chart through Host.Create or a Drive helper and takes its selected or
 * attached unit. It then builds the property, background or tool form the chart would open and
 * sets values in the form's controls, which are reached by field name. It presses the form's OK in
 * code and reads the result back from the unit's diagram, title, series or template. Property
 * forms go through PressOk, which binds the chart's own apply handler, so the chart's own apply
 * path is what gets tested. Background forms edit a copy of the unit, and the test then applies
 * that copy's template or shapes to the real units. Template tests write files under the module
 * path with unique names and delete them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELNEZA.DataInterface.DataModel;
using BELNEZAChart;
using BELNEZAChart.Axis;
using BELNEZAChart.Diagram;
using BELNEZAChart.Series;
using BELNEZAChart.Title;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using TeldaRex.Chart;
using TeldaRex.Chart.AssembelChart;
using TeldaRex.Chart.RadarChart;
using TeldaRex.Chart.XYChart;
using TeldaRex.Class;
using TeldaRex.Form;
using TeldaRex.Form.PropertyForm;
using TeldaRex.Mod;
using TeldaRex.Mod.PropertyTabPage;
using TeldaRex.Unit;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Unit.IntegrateUnit;
using TeldaRex.Unit.TrigUnit;
using TeldaRex.Unit.XYUnit;
using Xunit;

namespace TeldaRex.Tests
{
    /// <summary>
    /// Each form and panel a job opens: built as the chart builds it, its OK pressed in code, and what it applies to the unit.
    /// </summary>
    public class FormTests
    {
        [Fact]
        public void PointPropertyFormOkAppliesTheAxisRangeAndTitle()
        {
            var chart = Drive.PointChart("W001");
            var unit = Drive.Selected<PointUnit>(chart);
            var flags = new List<bool> { true };
            // The same one-element flag list is passed for all four flag parameters, matching the
            // single X and single Y axis name.
            var form = new XYChartFormEx(unit, new List<string> { "X轴" }, new List<string> { "Y轴" }, flags, flags, flags, flags);
            var page = (ModSetBasAxsNum)Drive.Field<List<IChartPropTabPage>>(form, "m_ucXAxisList")[0];
            // DataMaxMin is selected so that txt1 and txt2 are expected to become the whole range
            // of the axis, 5 to 35 here.
            Drive.Field<ComboBoxEdit>(page, "cbxSetMode").SelectedItem = AxisSetMode.DataMaxMin;
            Drive.Field<TextEdit>(page, "txt1").Text = "5";
            Drive.Field<TextEdit>(page, "txt2").Text = "35";
            Drive.Field<ButtonEdit>(page, "btnEdit2").Text = "孔隙度%";

            PressOk(chart, form);

            // The first page of m_ucXAxisList is expected to drive the axis that GetAxisX(-1)
            // returns.
            BaseAxis axis = ((DiagramXY)unit.AttachChart.GetDiagram()).GetAxisX(-1);
            Assert.Equal(5, axis.wholeRange.minValue);
            Assert.Equal(35, axis.wholeRange.maxValue);
            Assert.Equal("孔隙度%", axis.title);
        }

        [Fact]
        public void StackPropertyFormOkAppliesTheTextAxisAndChartTitles()
        {
            var chart = Host.Create<BELNEZAStackV20>();
            var unit = Drive.Selected<StackUnit>(chart);
            // The form's two booleans follow IsXAxisValue. The text page is m_ucYAxis when X
            // carries values and m_ucXAxis otherwise, and the assertion reads the matching diagram
            // axis.
            var form = new XYChartForm(unit, unit.IsXAxisValue, !unit.IsXAxisValue, false);
            var textPage = Drive.Field<ModSetBasAxsTxt>(form, unit.IsXAxisValue ? "m_ucYAxis" : "m_ucXAxis");
            Drive.Field<ButtonEdit>(textPage, "btnEdit31").Text = "层位";
            Drive.Field<ButtonEdit>(Drive.Field<ModSetBasOther>(form, "m_ucOther"), "btnEdit1").Text = "堆叠图";

            PressOk(chart, form);

            var diagram = (DiagramXY)unit.AttachChart.GetDiagram();
            Assert.Equal("层位", (unit.IsXAxisValue ? diagram.GetAxisY(-1) : diagram.GetAxisX(-1)).title);
            Assert.Equal("堆叠图", ((BaseTitle2D)unit.AttachChart.GetTitle()).title);
        }

        [Fact]
        public void DepthPropertyFormOkAppliesTheDepthAxisRange()
        {
            var chart = Host.Create<BELNEZADepthV10>();
            var unit = Drive.Selected<DepthUnit>(chart);
            var form = new DepthV10Form(unit);
            // The depth range lives on the first page of the Y axis list, so the expected range of
            // 2000 to 2100 is read from GetAxisY.
            var page = (ModSetBasAxsNum)Drive.Field<List<IChartPropTabPage>>(form, "m_ucYAxisList")[0];
            Drive.Field<ComboBoxEdit>(page, "cbxSetMode").SelectedItem = AxisSetMode.DataMaxMin;
            Drive.Field<TextEdit>(page, "txt1").Text = "2000";
            Drive.Field<TextEdit>(page, "txt2").Text = "2100";

            PressOk(chart, form);

            BaseAxis axis = ((DiagramXY)unit.AttachChart.GetDiagram()).GetAxisY(-1);
            Assert.Equal(2000, axis.wholeRange.minValue);
            Assert.Equal(2100, axis.wholeRange.maxValue);
        }

        [Fact]
        public void PointV20PropertyFormOkAppliesTheAxisTitle()
        {
            var chart = Host.Create<BELNEZAPointV20>();
            var unit = Drive.Selected<PointUnit>(chart);
            var form = new PointV10Form(unit);
            // Only the title is set here; the axis mode is left as the form built it.
            var page = Drive.Field<List<IChartPropTabPage>>(form, "m_ucYAxisList")[0];
            Drive.Field<ButtonEdit>(page, "btnEdit2").Text = "渗透率";

            PressOk(chart, form);

            Assert.Equal("渗透率", ((DiagramXY)unit.AttachChart.GetDiagram()).GetAxisY(-1).title);
        }

        [Fact]
        public void TrendPropertyFormOkAppliesTheValueAxisRange()
        {
            var chart = Host.Create<BELNEZATrendV10>();
            var unit = Drive.Selected<TrendUnit>(chart);
            var form = new TrendV10Form(unit);
            // IsXAxisValue picks the value axis page, and the same flag picks the axis that is
            // checked after OK.
            var page = Drive.Field<ModSetBasAxsNum>(form, unit.IsXAxisValue ? "m_ucXAxis" : "m_ucYAxis");
            Drive.Field<ComboBoxEdit>(page, "cbxSetMode").SelectedItem = AxisSetMode.DataMaxMin;
            Drive.Field<TextEdit>(page, "txt1").Text = "10";
            Drive.Field<TextEdit>(page, "txt2").Text = "90";

            PressOk(chart, form);

            var diagram = (DiagramXY)unit.AttachChart.GetDiagram();
            BaseAxis axis = unit.IsXAxisValue ? diagram.GetAxisX(-1) : diagram.GetAxisY(-1);
            Assert.Equal(10, axis.wholeRange.minValue);
            Assert.Equal(90, axis.wholeRange.maxValue);
        }

        [Fact]
        public void BarStepPropertyFormOkAppliesTheDistributionAxisTitle()
        {
            var chart = Host.Create<BELNEZABarStepV10>();
            var unit = Drive.Selected<BarStepUnit>(chart);
            var form = new BarStepV10Form(unit);
            Drive.Field<ButtonEdit>(Drive.Field<ModSetBasAxsNum>(form, "m_ucXAxis"), "btnEdit2").Text = "自然伽马";

            PressOk(chart, form);

            Assert.Equal("自然伽马", ((DiagramXY)unit.AttachChart.GetDiagram()).GetAxisX(-1).title);
        }

        [Fact]
        public void CnRectPropertyFormOkReachesEveryCnRectUnit()
        {
            var chart = Host.Create<BELNEZACnRectV10>();
            // Two whole-well layers give two CnRect units besides the sample unit that the form is
            // built on.
            var attach = WholeWells(chart, "W001", "W002");
            var sample = (CnRectUnit)attach.SampleUnit;
            var form = new CnRectV10Form(sample);
            Drive.Field<ButtonEdit>(Drive.Field<ModSetBasOther>(form, "m_ucOther"), "btnEdit1").Text = "四方形";

            PressOk(chart, form);

            var units = new List<BaseUnit>();
            // GetAllUnit adds only the two per-well units, not the sample, which is why the count
            // is 2 and each of them must carry the new title.
            attach.GetAllUnit(units, UnitType.CnRect, true);
            Assert.Equal(2, units.Count);
            Assert.All(units, u => Assert.Equal("四方形", ((BaseTitle2D)u.AttachChart.GetTitle()).title));
        }

        [Fact]
        public void CnRectBackgroundFormOkBringsTheDrawnShapeToEveryCnRectUnit()
        {
            var chart = Host.Create<BELNEZACnRectV10>();
            var attach = WholeWells(chart, "W001", "W002");
            var sample = (CnRectUnit)attach.SampleUnit;
            // The number of shapes drawn before the edit; each unit is expected to end with one
            // more.
            int drawn = sample.AttachChart.GetAllMasterPageShape().Count;

            // As ShowBGEditForm does it: the form edits a copy, and OK's copy is applied to the sample and every unit as a template.
            var copy = (CnRectUnit)sample.Copy();
            var form = new CnRectBGForm(copy);
            var editor = Drive.Field<ModBGEditor>(form, "m_ucBGEditor");
            // The dot tool is chosen first, so the left click at (40, 40) on the copy's chart adds
            // one shape.
            Drive.Call(editor, "btnDot_ButtonClick", null, EventArgs.Empty);
            Drive.Call(editor, "chart_MouseDown", copy.AttachChart, new MouseEventArgs(MouseButtons.Left, 1, 40, 40, 0));
            Drive.Click(form, "btnSure");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // The template is saved from the copy only after OK, so it holds the drawn dot.
            System.Xml.XmlNode template = copy.SaveTemplate(new System.Xml.XmlDocument());
            // The list is seeded with the sample, and GetAllUnit appends the two per-well units: 1
            // + 2 = 3.
            var units = new List<BaseUnit> { sample };
            attach.GetAllUnit(units, UnitType.CnRect, true);
            Assert.All(units, u => Assert.True(u.ApplyTemplate(template, Host.Proxy)));

            Assert.Equal(3, units.Count);
            Assert.All(units, u => Assert.Equal(drawn + 1, u.AttachChart.GetAllMasterPageShape().Count));
        }

        [Fact]
        public void DrillParamPropertyFormOkAppliesTheValueAxisRangeOfTheSelectedPlot()
        {
            var chart = Host.Create<BELNEZADrillParam>();
            var vertical = (VerticalUnit)Drive.Attach(chart);
            // GetSelected(false) is expected to return the selected TimeUnit, whose IsXMainAxis
            // decides whether the value page is m_ucXAxis or m_ucYAxis.
            var unit = (TimeUnit)vertical.GetSelected(false);
            var form = new RepTimeV10Form(vertical, unit);
            var page = Drive.Field<ModSetBasAxsNum>(form, unit.IsXMainAxis ? "m_ucXAxis" : "m_ucYAxis");
            Drive.Field<ComboBoxEdit>(page, "cbxSetMode").SelectedItem = AxisSetMode.DataMaxMin;
            Drive.Field<TextEdit>(page, "txt1").Text = "0";
            Drive.Field<TextEdit>(page, "txt2").Text = "80";

            PressOk(chart, form);

            var diagram = (DiagramXY)unit.AttachChart.GetDiagram();
            BaseAxis axis = unit.IsXMainAxis ? diagram.GetAxisX(-1) : diagram.GetAxisY(-1);
            Assert.Equal(0, axis.wholeRange.minValue);
            Assert.Equal(80, axis.wholeRange.maxValue);
        }

        [Fact]
        public void SEDStrokePropertyFormOkAppliesTheValueAxisTitle()
        {
            var chart = Host.Create<TGSSEDStroke>();
            var stroke = (SEDStrokeUnit)Drive.Attach(chart);
            var unit = (XYUnit)stroke.GetSelected(false);
            var form = new SEDStrokeV10Form(stroke, unit);
            // IsXMainAxis picks both the page that is edited and the axis whose title is checked.
            Drive.Field<ButtonEdit>(Drive.Field<ModSetBasAxsNum>(form, unit.IsXMainAxis ? "m_ucXAxis" : "m_ucYAxis"), "btnEdit2").Text = "全烃";

            PressOk(chart, form);

            var diagram = (DiagramXY)unit.AttachChart.GetDiagram();
            Assert.Equal("全烃", (unit.IsXMainAxis ? diagram.GetAxisX(-1) : diagram.GetAxisY(-1)).title);
        }

        [Fact]
        public void StackBarPropertyFormOkAppliesTheChartTitle()
        {
            var chart = Host.Create<BELNEZAStackV10>();
            var unit = Drive.Selected<StackUnit>(chart);
            // The two booleans mark the value side as IsXAxisValue says; only the m_ucOther title
            // is changed.
            var form = new StackBarForm(unit, unit.IsXAxisValue, !unit.IsXAxisValue);
            Drive.Field<ButtonEdit>(Drive.Field<ModSetStackBarOther>(form, "m_ucOther"), "btnEdit1").Text = "层叠";

            PressOk(chart, form);

            Assert.Equal("层叠", ((BaseTitle2D)unit.AttachChart.GetTitle()).title);
        }

        [Fact]
        public void TimePropertyFormOkAppliesTheContainerTitle()
        {
            var chart = Host.Create<TGSSED>();
            var vertical = (VerticalUnit)Drive.Attach(chart);
            // The title edited on m_ucOther lands on the vertical container's TitleCaption rather
            // than on a chart title.
            var form = new RepTimeV10FormEx(vertical, vertical.GetSelected(false));
            Drive.Field<ButtonEdit>(Drive.Field<ModSetRepAxsOther>(form, "m_ucOther"), "btnEdit1").Text = "临界距离";

            PressOk(chart, form);

            Assert.Equal("临界距离", vertical.TitleCaption);
        }

        [Fact]
        public void RadarPropertyFormOkAppliesTheStartAngle()
        {
            var chart = Host.Create<BELNEZARadarV10>();
            var unit = Drive.Selected<BaseUnit>(chart);
            var form = new RadarV10Form(unit);
            var page = Drive.Field<ModSetBasMultiAxsNum>(form, "m_ucAxis");
            // An axis with a bad step or range would stop OK with a modal box.
            var axes = (List<BaseAxis>)Drive.Field<GridControl>(page, "gridCtrlAxis").DataSource;
            // The message lists the title, step and range of any axis that fails the check, so a
            // broken default is named in the test output.
            Assert.All(axes, a => Assert.True(a.majorStep > 0 && a.wholeRange.minValue < a.wholeRange.maxValue, a.title + " " + a.majorStep + " " + a.wholeRange.minValue + " " + a.wholeRange.maxValue));
            // On the multi-axis page txt1 is expected to become the diagram's transformAngle, 30
            // here.
            Drive.Field<TextEdit>(page, "txt1").Text = "30";

            PressOk(chart, form);

            Assert.Equal(30, ((DiagramRadar)unit.AttachChart.GetDiagram()).transformAngle);
        }

        [Fact]
        public void TrianglePropertyFormOkReachesEveryCnRatioUnit()
        {
            var chart = Host.Create<ECASTriangle>();
            var attach = (OneToAllAssUnit)Drive.Attach(chart);
            var sample = (CnRatioUnit)attach.SampleUnit;
            // The centre point setting is flipped from its current state, so the check holds
            // whichever default the chart starts with.
            bool shown = sample.IsDispCenterPnt;
            var form = new CnRatioForm(sample, sample.IsDispCenterPnt, sample.IsDispCrossLine);
            Drive.Field<CheckEdit>(Drive.Field<Control>(form, "m_ucDisp"), "chkCenterPnt").Checked = !shown;

            PressOk(chart, form);

            var units = new List<BaseUnit>();
            attach.GetAllUnit(units, UnitType.CnRatio, true);
            Assert.Equal(!shown, sample.IsDispCenterPnt);
            // The change must reach both the sample and every per-unit CnRatio unit.
            Assert.All(units, u => Assert.Equal(!shown, ((CnRatioUnit)u).IsDispCenterPnt));
        }

        [Fact]
        public void TrigAndPixarPropertyFormOkAppliesBothChartTitles()
        {
            var chart = Host.Create<BELNEZATrigAndPixar>();
            var sample = (TrigAndPixarUnit)((OneToAllAssUnit)Drive.Attach(chart)).SampleUnit;
            var cnRatio = sample.GetCnRatioUnit();
            var pixar = sample.GetPixarUnit();
            // The form edits the CnRatio part and the Pixar part of one unit, each with its own
            // m_uc...Other page.
            var form = new CnRatioAndPixarForm(cnRatio, pixar, cnRatio.IsDispCenterPnt, cnRatio.IsDispCrossLine);
            Drive.Field<ButtonEdit>(Drive.Field<ModSetBasOther>(form, "m_ucCnRatioOther"), "btnEdit1").Text = "储能比";
            Drive.Field<ButtonEdit>(Drive.Field<ModSetBasOther>(form, "m_ucPixarOther"), "btnEdit1").Text = "皮克斯";

            PressOk(chart, form);

            Assert.Equal("储能比", ((BaseTitle2D)cnRatio.AttachChart.GetTitle()).title);
            Assert.Equal("皮克斯", ((BaseTitle2D)pixar.AttachChart.GetTitle()).title);
            // the step written back as a float still ends the 储能比 axis at its tick "1"
            var ticks = (List<KeyValuePair<double, string>>)Drive.Call(((DiagramXY)cnRatio.AttachChart.GetDiagram()).GetAxisX(-1), "GetMajorTicks");
            // Rounding the step to a float must not drop the last tick, so the last label has to
            // be "1".
            Assert.Equal("1", ticks.Last().Value);
        }

        [Fact]
        public void MultiChartTrigAndPixarPropertyFormOkHidesTheCentrePointAtOnce()
        {
            var chart = Host.Create<BELNEZAMultiChartV10>();
            // AddSubUnit must succeed for the multi-chart to hold a TrigAndPixar unit to select.
            Assert.True(chart.AddSubUnit(UnitType.TrigAndPixar));
            var unit = Drive.Selected<TrigAndPixarUnit>(chart);
            // A whole-well layer for W002, with depth bounds at negative and positive infinity,
            // gives the unit data, so the series named 中心点 exists before the form opens.
            chart.SetSeleteUnitLayer(new List<DotNetBaseUI.BaseLayer> { new ConclusionLayer { WellCode = "W002", LayerName = "全井", TopDepth = double.NegativeInfinity, BottomDepth = double.PositiveInfinity } });
            var cnRatio = unit.GetCnRatioUnit();
            Assert.NotNull(cnRatio.AttachChart.GetSeries("中心点"));
            // True is passed as the current centre point state so that unchecking it is a real
            // change.
            var form = new CnRatioAndPixarForm(cnRatio, unit.GetPixarUnit(), true, cnRatio.IsDispCrossLine);
            Drive.Field<CheckEdit>(Drive.Field<Control>(form, "m_ucCnRatioDisp"), "chkCenterPnt").Checked = false;

            PressOk(chart, form);

            // The series is gone right after OK, without any further refresh call from the test.
            Assert.Null(cnRatio.AttachChart.GetSeries("中心点"));
        }

        [Fact]
        public void PixarBackgroundFormOkCarriesTheEditedBandToTheUnit()
        {
            var chart = Host.Create<BELNEZATrigAndPixar>();
            var pixar = ((TrigAndPixarUnit)((OneToAllAssUnit)Drive.Attach(chart)).SampleUnit).GetPixarUnit();

            // As ShowBGEditForm does it: the form edits a copy, and OK's copy is applied to the unit as a template.
            var copy = (PixarUnit)pixar.Copy();
            var form = new TPChartBGEditForm(copy);
            var view = Drive.Field<GridView>(form, "bandedGridViewMain");
            // Row 0's C1C2 minimum column is expected to map to the Oil conclusion of the C1/C2
            // variable.
            view.SetRowCellValue(view.GetRowHandle(0), Drive.Field<GridColumn>(form, "bandedGridColC1C2MinVal"), 1.5);
            Drive.Click(form, "btnSure");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // The copy's template, saved after OK, carries the edited band back to the real Pixar
            // unit.
            Assert.True(pixar.ApplyTemplate(copy.SaveTemplate(new System.Xml.XmlDocument()), Host.Proxy));

            Assert.Equal(1.5, pixar.PixParams.VariableList["C1/C2"].ConclusionList[LayerType.Oil].MinValue);

            // the Flair bands come from their own config file
            pixar.PixarParamsType = PixarType.Flair;
            // ApplyEmptyTemplate after switching the type loads the Flair parameters, whose name
            // is checked.
            Assert.True(pixar.ApplyEmptyTemplate(Host.Proxy));
            Assert.Equal("FLAIR皮克斯勒图版", pixar.PixParams.Name);
        }

        [Fact]
        public void SeriesDataFormListsTheClickedSeriesData()
        {
            var chart = Drive.PointChart("W001");
            var unit = Drive.Selected<PointUnit>(chart);
            // Single also asserts that the one-well chart draws exactly one series.
            BaseSeries series = unit.AttachChart.GetAllSeries().Single();

            // As the series' 数据 menu does it.
            Drive.Call(unit, "OnShowMenuStrip", SelectElemType.ElemSeries, series);
            Drive.Call(unit, "menuItemSeriesData_Click", null, EventArgs.Empty);

            // The series data form is a single shared instance held by the environment, so it is
            // hidden in the finally block to keep it from staying visible for later tests.
            var form = TeldaRex.Constant.Environment.GetInstance().SeriesData;
            try
            {
                Assert.True(form.Visible);
                var grid = Drive.Field<GridControl>(Drive.Field<ModElemData>(form, "m_elemData"), "gridCtrlData");
                // The grid must be bound to the series' own Data object, not to a copy of it.
                Assert.Same(series.Data, grid.DataSource);
            }
            finally
            {
                form.Hide();
            }
        }

        [Theory]
        [InlineData(typeof(BELNEZAPointV10))]
        [InlineData(typeof(BELNEZARadarV10))]
        public void BackgroundFormOkBringsTheDrawnShapeToTheUnit(Type chartType)
        {
            // Each chart type is built with the host proxy, a message box and null, as Host.Create
            // would not take a type argument.
            var chart = (TGSBaseChart)Activator.CreateInstance(chartType, Host.Proxy, new DotNetUtilites.MsgBox.BELNEZAMsgBox(), null);
            var unit = Drive.Selected<BaseUnit>(chart);

            // As ShowBGEditForm does it: the form edits a copy, and OK hands the copy's shapes to the unit.
            BaseUnit copy = unit.Copy();
            var form = new BaseBGEditForm(copy);
            var editor = Drive.Field<ModBGEditor>(form, "m_ucBGEditor");
            Drive.Call(editor, "btnDot_ButtonClick", null, EventArgs.Empty);
            Drive.Call(editor, "chart_MouseDown", copy.AttachChart, new MouseEventArgs(MouseButtons.Left, 1, 40, 40, 0));
            Drive.Click(form, "btnSure");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // Only the shapes move back; no template is used for these chart types.
            unit.AttachChart.SetAllMasterShape(copy.AttachChart.GetAllMasterPageShape());

            // A fresh chart has no master page shapes, so exactly one shape holding one point
            // means the drawn dot arrived.
            Assert.Single(unit.AttachChart.GetAllMasterPageShape());
            Assert.Single(unit.AttachChart.GetAllMasterPageShape()[0].Data);
        }

        [Fact]
        public void CrossLineFormOkAppliesThePenAndVisibility()
        {
            var chart = Host.Create<BELNEZAPointV10>();
            var diagram = (DiagramXY)chart.AttachChart.GetDiagram();
            // The key X maps to yCrossLine and the key Y maps to xCrossLine. The first page is
            // expected to edit the X entry, so only yCrossLine changes.
            var lines = new Dictionary<string, CrossLine> { { "X", diagram.yCrossLine }, { "Y", diagram.xCrossLine } };
            var form = new CrossLineForm(lines, false);
            var page = Drive.Field<List<ModCrossLine>>(form, "m_pageList")[0];
            Drive.Field<TextEdit>(page, "textEditLineWidth").Text = "3";
            Drive.Field<CheckEdit>(page, "chkCrossLineVisible").Checked = false;

            // The cross line form is pressed directly, with no chart handler bound.
            Drive.Click(form, "btnOK");

            Assert.Equal(3f, diagram.yCrossLine.crossLinePen.Width);
            Assert.False(diagram.yCrossLine.isDisplayCrossLine);
            Assert.True(diagram.xCrossLine.isDisplayCrossLine);
        }

        [Fact]
        public void ColorBarFormOkColoursThePointsByTheirZValue()
        {
            var chart = Drive.PointChart("W001");
            var unit = Drive.Selected<PointUnit>(chart);
            var form = new SetColorBarForm(unit, Host.Proxy);
            // Z mode index 2 is expected to take each point's Z from its y value, as the last
            // assertion checks.
            Drive.Field<ComboBoxEdit>(form, "cbxZMode").SelectedIndex = 2;
            Drive.Click(form, "btnAdd");
            // Two Add clicks make two colour stops, valued 0 and 1.
            Drive.Click(form, "btnAdd");

            Drive.Click(form, "btnSure");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // RefreshData redraws the series, so the colour-bar view and the Z values appear on
            // it.
            Assert.True(unit.RefreshData());

            Assert.True(unit.IsColorBar);
            Assert.Equal(new[] { 0.0, 1.0 }, unit.ColorBarGroup.Colors.Select(c => c.Value));
            BaseSeries series = unit.AttachChart.GetAllSeries().Single();
            Assert.IsType<ElemViewZValClrDot>(series.View);
            Assert.All(series.Data, v => Assert.Equal(v.y, v.Z));
        }

        [Fact]
        public void BarSortFormOkGivesTheNewOrderOfTheBars()
        {
            // Names run from the largest index (top) to the smallest; the top bar is moved one down.
            var form = new BarSortForm(new List<string> { "c", "b", "a" }, 0);
            var tree = Drive.Field<TreeList>(form, "treeListBar");
            tree.SetFocusedNode(tree.Nodes.First());
            // The tree lists c(2), b(1), a(0) from the top. Moving c down gives b(1), c(2), a(0),
            // and reading that from the bottom up gives 0, 2, 1.
            Drive.Click(form, "btnDown");

            Drive.Click(form, "btnSure");

            Assert.Equal(new[] { 0, 2, 1 }, form.BarOrderList);
        }

        [Fact]
        public void FittingManagerDeletesTheFocusedFittingLine()
        {
            var chart = Drive.ChartWithFittingLine(out Guid id);
            var form = new FitMngForm(chart.AttachChart.GetAllFittingLine());

            // The delete handler is called with null sender and arguments. With the single line
            // listed, it removes that line from the chart.
            Drive.Call(form, "repositoryItemDel_ButtonClick", null, null);

            Assert.Empty(chart.AttachChart.GetAllFittingLine());
        }

        [Fact]
        public void FittingEditFormOkRedrawsTheLineWithTheNewFormula()
        {
            var chart = Drive.ChartWithFittingLine(out Guid id);
            var line = chart.AttachChart.GetFittingLine(id);

            // As the fitting line's 公式编辑 menu does it.
            var form = new FittingEditForm(line);
            Drive.Field<TextEdit>(form, "textK").EditValue = 4.0;
            Drive.Field<TextEdit>(form, "textB").EditValue = -1.0;
            Drive.Click(form, "btnSave");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // The form's line is handed to the chart, as the menu does after OK.
            Assert.True(chart.AttachChart.UpdateFittingByLine(form.FittingLine));

            Assert.NotEmpty(line.FittingLine.Data);
            // With K = 4 and B = -1 each drawn point lies on y = 4x - 1 to six decimals, for
            // example x = 2 gives y = 7.
            Assert.All(line.FittingLine.Data, v => Assert.Equal(4 * v.x - 1, v.y, 6));
        }

        [Fact]
        public void SaveTemplateListsItInTheTemplatePanelOfEverySameTypeChart()
        {
            var chart = Drive.PointChart("W001");
            var other = Host.Create<BELNEZAPointV10>();
            // Both charts report each other as same-type charts, so saving from one is expected to
            // refresh the other's template panel.
            chart.GetAllSameTypeChartMethod = other.GetAllSameTypeChartMethod = () => new List<TGSBaseChart> { chart, other };
            // A fresh GUID name keeps the file from meeting any existing template.
            string name = "t" + Guid.NewGuid().ToString("N");
            string path = PointTemplatePath(name);
            try
            {
                Assert.True(chart.SaveTemplate(path));

                // The node's Tag holds the full path of the template file.
                Assert.Equal(path, TemplateNode(other, name).Tag);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void TemplatePanelNewWritesADefaultTemplateAndItsApplyAppliesIt()
        {
            var chart = Host.Create<BELNEZAPointV10>();
            var panel = Drive.Field<ModSelTemplate>(chart, "m_ucSelTemplate");
            string name = "t" + Guid.NewGuid().ToString("N");
            string path = PointTemplatePath(name);
            try
            {
                Drive.Field<TextEdit>(panel, "textName").Text = name;
                // New writes a default template file under the name typed into textName.
                Drive.Click(panel, "btnNew");
                Assert.True(File.Exists(path));

                Drive.Field<TreeList>(panel, "treeTemplate").SetFocusedNode(TemplateNode(chart, name));
                // Apply acts on the focused node, so the new template's node is focused first.
                Drive.Call(panel, "menuApply_Click", null, EventArgs.Empty);

                // The label shows the prefix followed by the name of the template that was
                // applied.
                Assert.Equal("当前模板：" + name, Drive.Field<Control>(panel, "labelActive").Text);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void DataSourcePanelListsTheSampleWellsAndItsOkDrawsOneSeriesPerWellAndTellsTheHost()
        {
            var chart = Host.Create<BELNEZAPointV10>();
            var unit = Drive.Selected<PointUnit>(chart);
            // The X axis reads POR and the Y axis reads SW from table T_D_Log.
            unit.XAxisIndexList.Add(Drive.Index("T_D_Log", "POR"));
            unit.YAxisIndexList.Add(Drive.Index("T_D_Log", "SW"));
            int told = 0;
            // The counter records how often the chart asks its host to refresh; OK must ask
            // exactly once.
            chart.OnRefreshChartEvent += () => { told++; return true; };
            var panel = Drive.Field<ModSelDSXY>(chart, "m_ucDSInfo");
            var wellList = Drive.Field<CheckedListBoxControl>(panel, "chkListWell");
            // The well list is bound to the proxy's full well code list.
            Assert.Equal(Host.Proxy.GetAllWellCodeList(), wellList.DataSource);

            wellList.SetItemChecked(0, true);
            wellList.SetItemChecked(1, true);
            // Grouping by 井名 is expected to give one series for each checked well.
            Drive.Field<ComboBoxEdit>(panel, "cbxQuickGroup").SelectedItem = "井名";
            Drive.Click(panel, "btnOK");

            Assert.Equal(1, told);
            Assert.Equal(new[] { "W001", "W002" }, unit.DataSource.Select(l => l.WellCode));
            var drawn = unit.AttachChart.GetAllSeries().Select(s => s.Data.Select(v => new[] { v.x, v.y }).ToList());
            // Each series holds that well's POR/SW pairs, in well order W001 then W002.
            Assert.Equal(new[] { Drive.LogPairs("W001", "POR", "SW"), Drive.LogPairs("W002", "POR", "SW") }, drawn);
        }

        [Fact]
        public void ADataSourcePanelBuiltForAUnitKeepsAndChecksItsWells()
        {
            var unit = Drive.Selected<IdxValUnit>(Host.Create<BELNEZAIdxValV10>());
            unit.DataSource = new List<DotNetBaseUI.BaseLayer> { new DotNetBaseUI.BaseLayer { WellCode = "W001" }, new DotNetBaseUI.BaseLayer { WellCode = "W002" } };

            // Building the panel must keep the unit's data source and check each of its wells.
            var panel = new ModSelDSIdxVal(new List<LayerItem>(), unit, Host.Proxy);

            Assert.Equal(new[] { "W001", "W002" }, unit.DataSource.Select(l => l.WellCode));
            Assert.Equal(2, Drive.Field<CheckedListBoxControl>(panel, "chkListWell").CheckedItems.Count);

            // the panel by table type gives the unit's axes the table it checks, under that table's alias
            var point = Drive.Selected<PointUnit>(Drive.PointChart("W001"));
            // Building this panel alone writes the alias of the checked table onto the point
            // unit's first X axis index.
            new ModSelDSByTableType(new List<LayerItem>(), new Dictionary<string, string> { { "T_D_Log", "测井" } }, point, Host.Proxy);
            Assert.Equal("测井", point.XAxisIndexList[0].TableAlias);
        }

        /// <summary>Where the point charts' template panels look for a template of that name.</summary>
        private static string PointTemplatePath(string name)
        {
            // For example, a name t1 becomes MODULE_PATH, a backslash, t1 and EXT_POINT.
            return TeldaRex.Constant.Environment.MODULE_PATH + @"\" + name + TeldaRex.Constant.Environment.EXT_POINT;
        }

        /// <summary>The node of a template file in a chart's template panel.</summary>
        private static TreeListNode TemplateNode(TGSBaseChart chart, string name)
        {
            // Templates sit under the tree's first root node, and Single throws unless exactly one
            // child shows the name in column 0.
            return Drive.Field<TreeList>(Drive.Field<ModSelTemplate>(chart, "m_ucSelTemplate"), "treeTemplate").Nodes.First().Nodes.Single(n => (string)n.GetValue(0) == name);
        }

        /// <summary>Gives a one-unit-a-layer chart one whole-well layer for each well, so that it holds a unit for each.</summary>
        private static OneToAllAssUnit WholeWells(TGSBaseChart chart, params string[] wells)
        {
            var attach = (OneToAllAssUnit)Drive.Attach(chart);
            // Infinite top and bottom depths make each layer cover the whole well.
            attach.DataSource = wells.Select(w => (DotNetBaseUI.BaseLayer)new ConclusionLayer { WellCode = w, LayerName = "全井", TopDepth = double.NegativeInfinity, BottomDepth = double.PositiveInfinity }).ToList();
            // RefreshData builds the per-layer units from the new data source.
            attach.RefreshData();
            return attach;
        }

        /// <summary>Shows a property form without blocking, wires it to the chart's apply handler as the chart does, and presses OK.</summary>
        private static void PressOk(TGSBaseChart chart, BasePropertyForm form)
        {
            // The handler is a non-public instance method found by name; if a chart type lacks it,
            // GetMethod returns null and CreateDelegate throws.
            MethodInfo handler = chart.GetType().GetMethod("PropForm_ApplyParamEvent", BindingFlags.Instance | BindingFlags.NonPublic);
            form.ApplyParamEvent += (BasePropertyForm.ApplyParam)Delegate.CreateDelegate(typeof(BasePropertyForm.ApplyParam), chart, handler);
            // The form has to be shown for the click to act, and showing it modally would block
            // the test.
            form.Show();
            Drive.Click(form, "btnOK");
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
    }
}
