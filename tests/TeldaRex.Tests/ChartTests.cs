/*
 * Tests for the charts. Each test builds a chart through Host.Create and fills its selected unit's
 * axis indexes and value mode. It then hands the chart layers, depth ranges or wells, and compares
 * the drawn series with points worked out here from the sample rows. The helpers at the end select
 * rows inside a layer (In), reduce them (Max, Min, Ave) and build layer lists the way the panels
 * do. Every coordinate goes through Pair, which rounds to six places, so whole point lists can be
 * compared with Assert.Equal without small floating-point differences failing them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELNEZA.DataInterface.DataModel;
using BELNEZAChart;
using BELNEZAChart.Diagram;
using BELNEZAChart.Series;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DotNetBaseUI;
using TeldaRex.Chart;
using TeldaRex.Chart.AssembelChart;
using TeldaRex.Chart.IntegrateChart;
using TeldaRex.Chart.RadarChart;
using TeldaRex.Chart.XYChart;
using TeldaRex.Class;
using TeldaRex.Mod.StartTimeMethod;
using TeldaRex.Unit;
using TeldaRex.Unit.AssembleUnit;
using TeldaRex.Unit.RadarUnit;
using TeldaRex.Unit.XYUnit;
using WellData;
using Xunit;
using static TeldaRex.Tests.Drive;

namespace TeldaRex.Tests
{
    /// <summary>
    /// One test a chart class: the chart is made as the example makes it, given its data the way the program gives it,
    /// and its series are compared with the points worked out here from the sample file.
    /// </summary>
    public class ChartTests
    {
        /// <summary>
        /// Table names as both the sample data and the curve indexes use them; RT is the real-time
        /// table that the time-based tests read.
        /// </summary>
        private const string LOG = "T_D_Log";
        /// <summary>
        /// The curve trio shared by the stack and trend tests; its order is the series order and
        /// the x index those tests expect.
        /// </summary>
        private static readonly string[] CURVES = { "GR", "AC", "CNL" };
        private const string GAS = "BELNEZA_T_D_GasSurvey";
        private const string CORE = "T_D_Core";
        private const string RT = "1_GENERAL TIME-BASED";

        [Fact]
        public void PointV10DrawsTheMaximumOfEachLayerAsOneDot()
        {
            var chart = Host.Create<BELNEZAPointV10>();
            var unit = Selected<PointUnit>(chart);
            unit.XAxisIndexList.Add(Index(LOG, "GR"));
            unit.YAxisIndexList.Add(Index(LOG, "RT"));
            unit.RepValueMode = RepValMode.MaxValue;

            // The setter's result is asserted, so a rejected layer list fails here rather than as
            // a confusing point mismatch below.
            Assert.True(chart.SetSeleteUnitLayer(LayerRows("W001")));

            // In MaxValue mode each layer reduces to a single (GR max, RT max) point, so the
            // expected list has one pair per layer, in LayerRows order.
            var expected = LayerRows("W001").Select(l => Pair(Max(LOG, l, "GR"), Max(LOG, l, "RT")));
            Assert.Equal(expected, Points(unit));
        }

        [Fact]
        public void PointV20DrawsTheCorePointsOfEachSpanBetweenFormationMarks()
        {
            var chart = Host.Create<BELNEZAPointV20>();
            var unit = Selected<PointUnit>(chart);
            unit.XAxisIndexList.Add(Index(CORE, "POR"));
            unit.YAxisIndexList.Add(Index(CORE, "PERM"));

            Assert.True(chart.SetSeleteUnitLayer(MarkSpans("W001")));

            // No value mode is set here, and the expected list holds every core row inside each
            // span rather than one value per span, spans in mark order.
            var expected = MarkSpans("W001").SelectMany(l => In(CORE, l).Select(r => Pair(r["POR"], r["PERM"])));
            Assert.Equal(expected, Points(unit));
        }

        [Fact]
        public void StackV10StacksTheCurvesOfEachLayerInOneBarDeepestFirst()
        {
            StackUnit unit;
            MaxCurvesOfLayers<BELNEZAStackV10, StackUnit>(out unit);

            // Bars are numbered from 0 in descending top depth, so with layer tops 2000 and 2050
            // the 2050 layer is bar 0 and the 2000 layer is bar 1.
            List<BaseLayer> deepestFirst = LayerRows("W001").OrderByDescending(l => l.TopDepth).ToList();
            // Series names must follow the order in which MaxCurvesOfLayers added the curves to
            // XAxisIndexList.
            Assert.Equal(CURVES, unit.AttachChart.GetAllSeries().Select(s => s.Name));
            foreach (string curve in CURVES)
                Assert.Equal(deepestFirst.Select((l, i) => Pair(i, Max(LOG, l, curve))), Points(unit.AttachChart.GetSeries(curve)));
        }

        [Fact]
        public void StackV10FullModeStretchesEachBarToAHundredAndRotatedTurnsTheBars()
        {
            var chart = Host.Create<BELNEZAStackV10>();
            var unit = Selected<StackUnit>(chart);
            unit.XAxisIndexList.Add(Index(LOG, "GR"));
            unit.XAxisIndexList.Add(Index(LOG, "AC"));
            Assert.True(chart.SetSeleteUnitLayer(LayerRows("W001")));

            Assert.True(chart.FullMode());
            // Grouping the points of all series by x gathers the pieces of one bar.
            var bars = unit.AttachChart.GetAllSeries().SelectMany(s => s.Data).GroupBy(v => v.x);
            // The precision argument compares to one decimal place, so a bar of 33.33, 33.33 and
            // 33.34 passes.
            Assert.All(bars, bar => Assert.Equal(100, bar.Sum(v => v.y), 1));

            // The upright points are taken after full mode, so the rotation is checked on the
            // stretched values: each point must come back with x and y swapped.
            List<double[]> upright = Points(unit);
            Assert.True(chart.Rotated());
            Assert.Equal(upright.Select(p => Pair(p[1], p[0])), Points(unit));
        }

        [Fact]
        public void StackV20StacksTheAverageCurvesOfEachMarkSpan()
        {
            var chart = Host.Create<BELNEZAStackV20>();
            var unit = Selected<StackUnit>(chart);
            unit.XAxisIndexList.Add(Index(LOG, "GR"));
            unit.XAxisIndexList.Add(Index(LOG, "DEN"));
            unit.RepValueMode = RepValMode.AveValue;

            Assert.True(chart.SetSeleteUnitLayer(MarkSpans("W002")));

            // With AveValue mode each bar holds the mean of the non-missing samples of its span,
            // again deepest span first.
            List<BaseLayer> deepestFirst = MarkSpans("W002").OrderByDescending(l => l.TopDepth).ToList();
            foreach (string curve in new[] { "GR", "DEN" })
                Assert.Equal(deepestFirst.Select((l, i) => Pair(i, Ave(LOG, l, curve))), Points(unit.AttachChart.GetSeries(curve)));
        }

        [Fact]
        public void TrendV10DrawsOneLineALayerThroughItsCurveMaxima()
        {
            TrendUnit unit;
            MaxCurvesOfLayers<BELNEZATrendV10, TrendUnit>(out unit);

            // One line per layer; x is the curve's position in CURVES (0, 1, 2) and y is that
            // curve's maximum in the layer.
            var expected = LayerRows("W001").Select(l => CURVES.Select((c, i) => Pair(i, Max(LOG, l, c))));
            Assert.Equal(expected, LayerLines(unit));
        }

        [Fact]
        public void TrendPercentModeTurnsEachLineIntoPercentagesOfItsSum()
        {
            TrendUnit unit;
            var chart = MaxCurvesOfLayers<BELNEZATrendV10, TrendUnit>(out unit);

            Assert.True(chart.PercentMode());

            // Each maximum becomes its share of the layer's three maxima, so maxima 50, 30 and 20
            // give 50, 30 and 20, and three equal maxima give 33.33 each.
            var expected = LayerRows("W001").Select(l => CURVES.Select((c, i) => Pair(i, Percent(Max(LOG, l, c), CURVES.Sum(k => Max(LOG, l, k))))));
            Assert.Equal(expected, LayerLines(unit));
        }

        [Fact]
        public void BarStepTakesEveryValueOfTheCheckedWellForItsHistogram()
        {
            var chart = Host.Create<BELNEZABarStepV10>();
            var unit = Selected<BarStepUnit>(chart);
            unit.XAxisIndexList.Add(Index(LOG, "GR"));
            // The test works through the chart's data-source panel and its controls, reached by
            // their field names, as a user would.
            var panel = Field<Control>(chart, "m_ucDSInfo");
            var wells = Field<CheckedListBoxControl>(panel, "chkListWell");

            // The well list's DataSource is a list of well names, so the position of W002 in it is
            // the item to check.
            wells.SetItemChecked(((List<string>)wells.DataSource).IndexOf("W002"), true);
            Click(panel, "btnOK");

            // Every GR sample of W002 except those equal to -9999 is expected, paired with its
            // depth, in row order.
            var expected = Rows(LOG, "W002").Where(r => r["GR"] != -9999).Select(r => Pair(r["GR"], r["DEPTH"]));
            Assert.Equal(expected, Points(unit));
        }

        [Fact]
        public void BarStepRedrawsALayerWithTheBottomEditedInItsGrid()
        {
            var chart = Host.Create<BELNEZABarStepV10>(new WellDataProxy()); // the edit is saved to a proxy of its own
            var unit = Selected<BarStepUnit>(chart);
            unit.XAxisIndexList.Add(Index(LOG, "GR"));
            var panel = Field<Control>(chart, "m_ucDSInfo");
            var tables = Field<ComboBoxEdit>(panel, "cbxTableName");
            // Picking the T_D_Layer entry makes the grid show that table's layers, whose first row
            // is then edited.
            tables.SelectedItem = tables.Properties.Items.OfType<LayerItem>().First(i => i.LayerTableName == "T_D_Layer");
            var grid = Field<GridView>(panel, "gridViewLayer");
            grid.SelectRow(grid.GetRowHandle(0));

            // The first layer's bottom becomes 2030, so the expected rows below keep the sample
            // layer's top but stop at 2030, both ends included.
            grid.SetRowCellValue(grid.GetRowHandle(0), Field<GridColumn>(panel, "gridColBottomDepth"), 2030.0);
            Click(panel, "btnOK");

            BaseLayer layer = LayerRows("W001")[0];
            var expected = Rows(LOG, "W001").Where(r => r["GR"] != -9999 && r["DEPTH"] >= layer.TopDepth && r["DEPTH"] <= 2030).Select(r => Pair(r["GR"], r["DEPTH"]));
            Assert.Equal(expected, Points(unit));
        }

        [Fact]
        public void BarStepRotatedTurnsTheBarsAndFullModeTurnsThePercentagesOff()
        {
            var chart = Host.Create<BELNEZABarStepV10>();
            var unit = Selected<BarStepUnit>(chart);
            unit.XAxisIndexList.Add(Index(LOG, "GR"));
            Assert.True(chart.SetSeleteUnitWell(new List<string> { "W002" }));
            List<double[]> upright = Points(unit);
            Assert.NotEmpty(upright);

            Assert.True(chart.Rotated());
            // Rotation swaps x and y of every point and turns each bar view to row direction.
            Assert.Equal(upright.Select(p => Pair(p[1], p[0])), Points(unit));
            Assert.All(unit.AttachChart.GetAllSeries(), s => Assert.Equal(BarDirect.Row, ((ElemViewStatBar)s.View).barDirect));

            Assert.True(chart.FullMode());
            // Full mode is expected to leave every bar view with IsFullMode false, and the first
            // main axis with the literal title checked next.
            Assert.All(unit.AttachChart.GetAllSeries(), s => Assert.False(((ElemViewStatBar)s.View).IsFullMode));
            Assert.Equal("数值", ((DiagramXY)unit.AttachChart.GetDiagram()).GetMainAxisByIndex(0).title);
        }

        [Fact]
        public void DepthV10DrawsTheCurveAgainstDepthInsideTheRangeAndFitsItsAxesToIt()
        {
            var chart = Host.Create<BELNEZADepthV10>();
            var unit = Selected<DepthUnit>(chart);
            unit.YAxisIndexList.Add(Index(LOG, "AC"));
            // The range is given directly rather than taken from a layer table; samples at 2030
            // and 2060 count as inside.
            var range = new BaseLayer { WellCode = "W003", TopDepth = 2030, BottomDepth = 2060 };

            Assert.True(chart.SetSeleteUnitRange(new List<BaseLayer> { range }));

            // Points are (DEPTH, AC), x being depth, for the rows of W003 inside the range, in row
            // order.
            Assert.Equal(In(LOG, range).Select(r => Pair(r["DEPTH"], r["AC"])), Points(unit));
            // the first draw fits both axes to the curve
            var diagram = (DiagramXY)unit.AttachChart.GetDiagram();
            var x = diagram.GetAxisX(-1); var y = diagram.GetAxisY(-1);
            // Every drawn point must lie within both axes' minimum and maximum, inclusive.
            Assert.All(Points(unit), p => Assert.True(x.MinVal <= p[0] && p[0] <= x.MaxVal && y.MinVal <= p[1] && p[1] <= y.MaxVal));
        }

        [Fact]
        public void IdxValNumbersTheCorePointsOfEachWellAndLabelsThemWithTheirLithology()
        {
            var chart = Host.Create<BELNEZAIdxValV10>();
            var unit = Selected<IdxValUnit>(chart);
            unit.XAxisIndexList.Add(Index(CORE, "LITH"));
            unit.YAxisIndexList.Add(Index(CORE, "POR"));
            // W002 comes first, and the expected numbering keeps that order, so the core points
            // are not sorted by well name.
            var ranges = new[] { "W002", "W001" }.Select(w => new BaseLayer { WellCode = w, TopDepth = 2040, BottomDepth = 2080 }).ToList();

            Assert.True(chart.SetSeleteUnitRange(ranges));

            // TextRows gives text values, so DEPTH and POR go through Num while LITH stays text
            // for the tick labels.
            var rows = ranges.SelectMany(l => TextRows(CORE, l.WellCode).Where(r => Inside(Num(r["DEPTH"]), l))).ToList();
            // Numbering runs 1-based across wells: three W002 rows and two W001 rows give x values
            // 1 to 5.
            Assert.Equal(rows.Select((r, i) => Pair(i + 1, Num(r["POR"]))), Points(unit));
            var ticks = ((DiagramXY)unit.AttachChart.GetDiagram()).GetMainAxisByIndex(0).GetCustomTicks();
            // One custom tick per point, labelled with that row's lithology, in the same order.
            Assert.Equal(rows.Select(r => r["LITH"]), ticks.Select(t => t.Value));
        }

        [Fact]
        public void CnRectDrawsOneQuadrangleOfTheGasShareForEachChosenLayer()
        {
            var chart = Host.Create<BELNEZACnRectV10>();
            var all = (OneToAllAssUnit)Attach(chart);

            all.DataSource = LayerRows("W001");
            // RefreshData is expected to build one sub-unit per layer of the data source, checked
            // by the count below.
            all.RefreshData();

            Assert.Equal(LayerRows("W001").Count, all.UnitList.Count);
            for (int i = 0; i < all.UnitList.Count; i++)
            {
                double[] s = GasMaxima(LayerRows("W001")[i]);
                // IC5 and NC5 enter only the sum; for maxima 40, 20, 20, 10, 10, 0, 0 (sum 100)
                // the shares are c1 0.4, c2 0.2, c3 0.2, c4 0.2.
                double c1 = s[0] / s.Sum(), c2 = s[1] / s.Sum(), c3 = s[2] / s.Sum(), c4 = (s[3] + s[4]) / s.Sum();
                // One corner in each quadrant, with the first corner repeated to close the shape:
                // (0.4, 0.4), (-0.2, 0.2), (-0.2, -0.2), (0.2, -0.2), (0.4, 0.4) in the example
                // above.
                var expected = new[] { Pair(c1, c1), Pair(-c2, c2), Pair(-c3, -c3), Pair(c4, -c4), Pair(c1, c1) };
                Assert.Equal(expected, Points(all.UnitList[i].AttachChart.GetSeries("内四边形")));
            }
        }

        [Fact]
        public void DrillParamDrawsTheLastHoursOfTheRealTimeCurve()
        {
            var chart = Host.Create<BELNEZADrillParam>();
            // The time unit is the assembly's first sub-unit, not the chart's selected unit.
            var unit = (TimeUnit)Attach(chart).UnitList[0];
            unit.YAxisIndexList.Add(Index(RT, "ROPA"));
            unit.XAxisIndexList.Add(Index(RT, "DMEA")); // entries on the other axis are not drawn
            unit.XAxisIndexList.Add(Index(RT, "BPOS"));

            Assert.True(chart.SetSeleteUnitWell(new List<string> { "W001" }));

            // Only the ROPA column of W001 is compared, since AssertLiveTail expects the unit to
            // hold a single series.
            AssertLiveTail(Rows(RT, "W001").Select(r => r["ROPA"]).ToList(), unit);
            unit.EndTime = DateTime.Now.AddHours(-1); // the window as it stood an hour ago; the monitor's tick moves it on
            // The control is created before the monitor's tick handler is called by hand, with a
            // null sender and null arguments, instead of waiting for the timer.
            chart.CreateControl();
            Call(Attach(chart), "Updater_Elapsed", null, null);
            AssertLiveTail(Rows(RT, "W001").Select(r => r["ROPA"]).ToList(), unit);
            // a well chosen in the panel while monitoring: the next tick names and draws it
            Attach(chart).DataSource = new List<BaseLayer> { new BaseLayer { WellCode = "W002" } };
            // The assembly and the unit both get W002, the assembly for the title and the unit for
            // the curve.
            unit.DataSource = new List<BaseLayer> { new BaseLayer { WellCode = "W002" } };
            Call(Attach(chart), "Updater_Elapsed", null, null);
            // The title is expected to be W002's well name from the sample data, not its code.
            Assert.Equal("示例2井", Attach(chart).TitleCaption);
            AssertLiveTail(Rows(RT, "W002").Select(r => r["ROPA"]).ToList(), unit);
        }

        [Fact]
        public void ProjectStatusTitlesItselfWithTheWellNameAndDrawsTheLiveHookLoad()
        {
            var chart = Host.Create<BELNEZAProjectStatus>();
            var status = (ProjectStatusUnit)Attach(chart);
            var unit = (TimeUnit)status.UnitList[0];
            unit.YAxisIndexList.Add(Index(RT, "HKLA"));

            Assert.True(chart.SetSeleteUnitWell(new List<string> { "W002" }));

            // Choosing the well sets the status title to its name and draws the hook load of that
            // well.
            Assert.Equal("示例2井", status.TitleCaption);
            AssertLiveTail(Rows(RT, "W002").Select(r => r["HKLA"]).ToList(), unit);
        }

        [Fact]
        public void PumpOffDrawsTheEventLogOfTheLayerOneEventAnIndex()
        {
            var chart = Host.Create<BELNEZAPumpOff>();
            var unit = Selected<BaseUnit>(chart);
            var range = new BaseLayer { WellCode = "W002", TopDepth = 2050, BottomDepth = 2110 };

            Assert.True(chart.SetSeleteUnitRange(new List<BaseLayer> { range }));

            // Events inside the range, both ends included; each is drawn at its 1-based position,
            // not at its depth.
            List<Dictionary<string, double>> events = In("TGS_T_D_EventLog", range).ToList();
            Assert.Equal(events.Select((r, i) => Pair(i + 1, r["ECD"])), Points(unit.AttachChart.GetSeries("ECD")));
            Assert.Equal(events.Select((r, i) => Pair(i + 1, r["peak_gas"])), Points(unit.AttachChart.GetSeries("Peak Gas")));
            BaseSeries pumpsOff = unit.AttachChart.GetSeries("Pumps Off time");
            // The pumps-off series keeps its time as Z and its depth in Tag, so it is checked on
            // those rather than on x and y.
            Assert.Equal(events.Select(r => r["pumps_off_time"]), pumpsOff.Data.Select(v => v.Z));
            Assert.Equal(events.Select(r => r["DEPTH"]), pumpsOff.Data.Select(v => (double)v.Tag));
        }

        [Fact]
        public void SEDDrawsTheGasOfEachPumpStartOverMinutesFromThatStart()
        {
            var chart = Host.Create<TGSSED>();
            var sed = (VerticalTimeUnitEx)Attach(chart);
            var panel = Field<Control>(chart, "m_ucDSInfo");

            Assert.True(chart.SetSeleteUnitWell(new List<string> { "W001" }));
            // The automatic calculation runs before drawing, so the draw has start times to work
            // from.
            Click(panel, "btnAutoCal");
            Click(panel, "btnDraw");

            List<Dictionary<string, double>> rows = Rows(RT, "W001");
            // For each pump start row s, the rows from its TIME up to TIME + 300 become (TIME
            // since start, GASA) points, one series per start.
            var expected = PumpStarts(rows).Select(s => rows.Where(r => r["TIME"] >= rows[s]["TIME"] && r["TIME"] <= rows[s]["TIME"] + 300)
                .Select(r => Pair(r["TIME"] - rows[s]["TIME"], r["GASA"])));
            Assert.Equal(expected, sed.UnitList[0].AttachChart.GetAllSeries().Select(Points));
            // Each series name ends, after its last '-', with the measured depth at its start,
            // parsed back to a number.
            Assert.Equal(PumpStarts(rows).Select(s => rows[s]["DMEA"]), sed.UnitList[0].AttachChart.GetAllSeries().Select(x => Num(x.Name.Split('-').Last())));

            // with a flow sample missing, each flow sample still meets the pressure of its own time
            string data = Host.TempFile(".xml");
            // In the four sample rows (TIME, SPPA, MFIA) MFIA is empty at TIME 1; both read 0 at
            // TIME 2 and 200 at TIME 3.
            File.WriteAllText(data, "<Data><Table name=\"1_GENERAL TIME-BASED\" kind=\"realtime\"><Column name=\"TIME\" role=\"time\" /><Column name=\"SPPA\" /><Column name=\"MFIA\" />"
                + "<Rows well=\"W001\">0,200,200\n1,0,\n2,0,0\n3,200,200</Rows></Table></Data>");
            var proxy = new WellDataProxy(data);
            var flowTimes = new List<double>();
            proxy.AskRealTimeDataByIndex(double.MinValue, double.MaxValue, new BELNEZACurveIndex { WellName = "W001", TableName = "1_GENERAL TIME-BASED", Name = "MFIA" }, flowTimes, new List<double>());
            // The only restart is at TIME 3, the last flow time read back, converted from its
            // OLE-date value to the DateTime that Analy returns.
            Assert.Equal(new[] { DateTime.FromOADate(flowTimes.Last()) }, new ModMFAndPP(proxy).Analy("W001"));
        }

        [Fact]
        public void SEDStrokeDrawsTheGasOfEachPumpStartOverTheNextStrokes()
        {
            var chart = Host.Create<TGSSEDStroke>();
            var sed = (VerticalUnit)Attach(chart);
            var panel = Field<Control>(chart, "m_ucDSInfo");

            Assert.True(chart.SetSeleteUnitWell(new List<string> { "W001" }));
            Click(panel, "btnAutoCal");
            // The stroke window is set after the automatic calculation and before drawing.
            Field<TextEdit>(panel, "txtStrokeCount").Text = "10000";
            Click(panel, "btnDraw");

            List<Dictionary<string, double>> rows = Rows(RT, "W001");
            // From each start row onward, rows are taken while STKC stays within 10000 strokes of
            // the start; TakeWhile stops at the first row beyond, and x is strokes since the
            // start.
            var expected = PumpStarts(rows).Select(s => rows.Skip(s).TakeWhile(r => r["STKC"] <= rows[s]["STKC"] + 10000)
                .Select(r => Pair(r["STKC"] - rows[s]["STKC"], r["GASA"])));
            Assert.Equal(expected, sed.UnitList[0].AttachChart.GetAllSeries().Select(Points));
            Assert.Equal(PumpStarts(rows).Select(s => rows[s]["DMEA"]), sed.UnitList[0].AttachChart.GetAllSeries().Select(x => Num(x.Name.Split('-').Last())));
        }

        [Fact]
        public void RadarDrawsOnePolygonALayerWithOneCornerAnAxis()
        {
            var chart = Host.Create<BELNEZARadarV10>();
            var unit = Selected<RadarUnit>(chart);
            string[] curves = { "GR", "AC", "CNL", "POR" };
            foreach (string curve in curves)
                unit.AddDataItem(Index(LOG, curve), 0, 300);
            unit.RepValueMode = RepValMode.MinValue;

            Assert.True(chart.SetSeleteUnitLayer(LayerRows("W003")));

            // Radar points are (value, axis index), the reverse of the trend lines; MinValue mode
            // uses each curve's minimum in the layer.
            var expected = LayerRows("W003").Select(l => curves.Select((c, i) => Pair(Min(LOG, l, c), i)));
            Assert.Equal(expected, unit.AttachChart.GetAllSeries().Select(Points));
        }

        [Fact]
        public void RadarPercentModeTurnsEachPolygonIntoPercentagesOfItsSum()
        {
            var chart = Host.Create<BELNEZARadarV10>();
            var unit = Selected<RadarUnit>(chart);
            string[] curves = { "GR", "AC", "CNL" };
            foreach (string curve in curves)
                unit.AddDataItem(Index(LOG, curve), 0, 300);
            Assert.True(chart.SetSeleteUnitLayer(LayerRows("W003")));

            Assert.True(chart.PercentMode());

            // No value mode is set here, and the expected shares are taken from the maxima.
            var expected = LayerRows("W003").Select(l => curves.Select((c, i) => Pair(Percent(Max(LOG, l, c), curves.Sum(k => Max(LOG, l, k))), i)));
            Assert.Equal(expected, unit.AttachChart.GetAllSeries().Select(Points));
        }

        [Fact]
        public void MultiChartAddsASubUnitOfTheAskedTypeAndDrawsItFromItsPanel()
        {
            var chart = Host.Create<BELNEZAMultiChartV10>();

            // The new sub-unit is expected to become the selected one, which Selected picks up
            // below.
            Assert.True(chart.AddSubUnit(UnitType.TrendLine));

            var unit = Selected<TrendUnit>(chart);
            unit.XAxisIndexList.Add(Index(LOG, "POR"));
            unit.XAxisIndexList.Add(Index(LOG, "SW"));
            unit.RepValueMode = RepValMode.AveValue;
            Assert.True(chart.SetSeleteUnitLayer(LayerRows("W002")));

            // Two curves in AveValue mode give a two-point line per layer: (0, mean POR) and (1,
            // mean SW).
            var expected = LayerRows("W002").Select(l => new List<double[]> { Pair(0, Ave(LOG, l, "POR")), Pair(1, Ave(LOG, l, "SW")) });
            Assert.Equal(expected, LayerLines(unit));
        }

        [Fact]
        public void TrigAndPixarDrawsTheGasTriangleAndThePixarRatiosOfEachLayer()
        {
            var chart = Host.Create<BELNEZATrigAndPixar>();
            var all = (OneToAllAssUnit)Attach(chart);

            all.DataSource = LayerRows("W002");
            all.RefreshData();

            for (int i = 0; i < all.UnitList.Count; i++)
            {
                BaseLayer layer = LayerRows("W002")[i];
                var pair = (TrigAndPixarUnit)all.UnitList[i];
                Assert.Equal(Triangle(GasMaxima(layer)), Points(pair.GetCnRatioUnit().AttachChart.GetSeries("内三角形")));
                // The row with the largest C1 in the layer; with ties, the stable sort keeps the
                // first in row order.
                Dictionary<string, double> top = In(GAS, layer).OrderByDescending(r => r["C1"]).First();
                // The ratios C1/C2, C1/C3, C1/(IC4+NC4) and C1/(IC5+NC5) are drawn at x 1 to 4.
                var ratios = new[] { top["C2"], top["C3"], top["IC4"] + top["NC4"], top["IC5"] + top["NC5"] }.Select((c, k) => Pair(k + 1, top["C1"] / c));
                Assert.Equal(ratios, Points(pair.GetPixarUnit().AttachChart.GetAllSeries()[0]));
            }
            Assert.Equal(LayerRows("W002").Count, all.UnitList.Count);
        }

        [Fact]
        public void TriangleDrawsTheGasTriangleAndItsCentreForEachLayer()
        {
            var chart = Host.Create<ECASTriangle>();
            var all = (OneToAllAssUnit)Attach(chart);

            all.DataSource = LayerRows("W003");
            all.RefreshData();

            Assert.Equal(LayerRows("W003").Count, all.UnitList.Count);
            for (int i = 0; i < all.UnitList.Count; i++)
            {
                double[] s = GasMaxima(LayerRows("W003")[i]);
                double a = s[1] / s.Sum(), b = s[2] / s.Sum(), c = s[4] / s.Sum();
                Assert.Equal(Triangle(s), Points(all.UnitList[i].AttachChart.GetSeries("内三角形")));
                // The centre is the mean of Triangle's three corners: with a 0.2, b 0.3, c 0.1 it
                // is (1.0/3, 1.3/3), rounded to (0.333333, 0.433333).
                Assert.Equal(new[] { Pair((2 * a + 1 - c - b) / 3, (2 * b + 1 - c - a) / 3) }, Points(all.UnitList[i].AttachChart.GetSeries("中心点")));
            }
        }

        [Fact]
        public void LithElectricityDrawsFormationFactorAndResistivityIndexOnLogAxes()
        {
            var chart = Host.Create<TGSLithElectricityChart>();
            var units = Attach(chart).UnitList.Cast<PointUnit>().ToList();
            // The chart's XY setup runs before any unit gets axes.
            Assert.True(chart.OnInitXY());
            // A whole-well layer with infinite bounds, so every core row of W001 is inside.
            var well = new List<BaseLayer> { new ConclusionLayer { WellCode = "W001", LayerName = "全井", TopDepth = double.NegativeInfinity, BottomDepth = double.PositiveInfinity } };
            string[][] axes = { new[] { "POR", "F" }, new[] { "SW", "I" } };

            for (int i = 0; i < 2; i++)
            {
                // Each unit is focused before its axes are filled and the layer is set, so each
                // pass fills and draws that unit.
                Assert.True(units[i].FocusUnit());
                units[i].XAxisIndexList.Add(Index(CORE, axes[i][0]));
                units[i].YAxisIndexList.Add(Index(CORE, axes[i][1]));
                Assert.True(chart.SetSeleteUnitLayer(well));
            }

            for (int i = 0; i < 2; i++)
            {
                var diagram = (DiagramXY)units[i].AttachChart.GetDiagram();
                // Both main axes of each plot must be logarithmic.
                Assert.True(diagram.GetMainAxisByIndex(0).IsLog && diagram.GetMainAxisByIndex(1).IsLog);
                // The first plot is (POR, F) and the second (SW, I), one point per W001 core row.
                Assert.Equal(Rows(CORE, "W001").Select(r => Pair(r[axes[i][0]], r[axes[i][1]])), Points(units[i]));
            }
        }

        [Fact]
        public void LithElectricityGivesThePowerFitsOfBothPlotsAsItsParameters()
        {
            var chart = Host.Create<TGSLithElectricityChart>();
            var units = Attach(chart).UnitList;
            // Exact power curves, so a power fit of each should give back their coefficients and
            // exponents.
            AddMadeUpSeries(units[0].AttachChart, "F", x => 1.2 * Math.Pow(x, -1.8));
            AddMadeUpSeries(units[1].AttachChart, "I", x => 0.9 * Math.Pow(x, -2.1));
            foreach (BaseUnit unit in units)
            {
                // An empty id is passed by reference for the fit call.
                Guid id = Guid.Empty;
                Assert.True(unit.AttachChart.Fitting2D(new FittingParam { Name = "power", RegressionType = FittingType.Power }, ref id));
            }

            double a = 0, m = 0, b = 0, n = 0;
            // a and m come from the first plot's fit, b and n from the second's.
            chart.GetFittingParams(ref a, ref m, ref b, ref n);

            // Comparison is at six decimal places, after Round.
            Assert.Equal(new[] { 1.2, -1.8, 0.9, -2.1 }, new[] { a, m, b, n }.Select(Round));
        }

        #region Helpers

        /// <summary>
        /// A live curve shows the end of the feed: as many of the last samples as its window of some six hours holds,
        /// in order, five minutes apart, and is drawn in time order.
        /// </summary>
        private static void AssertLiveTail(List<double> column, TimeUnit unit)
        {
            // Single makes the test fail if the unit draws more than one series.
            BaseSeries series = unit.AttachChart.GetAllSeries().Single();
            List<AxisValue> drawn = series.Data;
            // At least 60 samples and no more than the feed holds.
            Assert.InRange(drawn.Count, 5 * 12, column.Count);
            // The drawn values must equal the last drawn.Count samples of the column, in order.
            Assert.Equal(column.Skip(column.Count - drawn.Count).Select(Round), drawn.Select(v => Round(v.y)));
            // The view's sort order must be the identity 0..n-1, meaning the data are already in
            // time order.
            Assert.Equal(Enumerable.Range(0, drawn.Count), (List<int>)Call(series.View, "SortedIndexes", series));
            // x is in days, so a step times 24 × 60 is minutes; 0.0034722 days gives 5.00 within
            // three decimals.
            Assert.All(drawn.Skip(1).Select((v, i) => (v.x - drawn[i].x) * 24 * 60), step => Assert.Equal(5, step, 3));
        }

        /// <summary>
        /// The rows where the pumps start again: flow and stand-pipe pressure both back at 100 or more after both fell
        /// below it (the start-time method's default thresholds).
        /// </summary>
        private static List<int> PumpStarts(List<Dictionary<string, double>> rows)
        {
            var starts = new List<int>();
            // Starting as on means rows already pumping at the start of the feed are not counted;
            // a start needs an earlier drop first.
            bool on = true;
            for (int i = 0; i < rows.Count; i++)
            {
                bool up = rows[i]["MFIA"] >= 100 && rows[i]["SPPA"] >= 100;
                // Both must fall below 100 to count as off; one below and one above leaves the
                // state as it is.
                if (on && rows[i]["MFIA"] < 100 && rows[i]["SPPA"] < 100)
                    on = false;
                else if (!on && up)
                {
                    on = true;
                    // With rows (200,200), (0,0), (50,200), (150,150) the pumps go off at row 1,
                    // row 2 is not up because 50 is below 100, and row 3 is recorded as a start.
                    starts.Add(i);
                }
            }
            return starts;
        }

        /// <summary>The lines of a trend unit other than its standard lines.</summary>
        /// <summary>A chart whose unit shows the maximum GR, AC and CNL of each layer of W001, as its panel would set it.</summary>
        private static TChart MaxCurvesOfLayers<TChart, TUnit>(out TUnit unit) where TChart : TGSBaseChart where TUnit : XYUnit
        {
            // Shared by the stack and trend tests; it fills the axes in CURVES order, uses
            // MaxValue mode and draws W001's layers.
            var chart = Host.Create<TChart>();
            unit = Selected<TUnit>(chart);
            foreach (string curve in CURVES)
                unit.XAxisIndexList.Add(Index(LOG, curve));
            unit.RepValueMode = RepValMode.MaxValue;
            Assert.True(chart.SetSeleteUnitLayer(LayerRows("W001")));
            return chart;
        }

        private static IEnumerable<List<double[]>> LayerLines(TrendUnit unit)
        {
            // Series whose names are keys of StandardLine are skipped, leaving one line per layer.
            return unit.AttachChart.GetAllSeries().Where(s => !unit.StandardLine.ContainsKey(s.Name)).Select(Points);
        }

        /// <summary>The gas triangle of the component maxima C1, C2, C3, IC4, NC4, IC5, NC5 of a layer.</summary>
        private static double[][] Triangle(double[] s)
        {
            // a is the C2 share, b the C3 share and c the share at index 4 of GasMaxima's order
            // (NC4), each of the sum of all seven maxima.
            double a = s[1] / s.Sum(), b = s[2] / s.Sum(), c = s[4] / s.Sum();
            // Three corners, with the first repeated to close the triangle.
            return new[] { Pair(a, b), Pair(a, 1 - c - a), Pair(1 - c - b, b), Pair(a, b) };
        }

        private static double[] GasMaxima(BaseLayer layer)
        {
            // The column order fixes the indexes the triangle and quadrangle formulas read.
            return new[] { "C1", "C2", "C3", "IC4", "NC4", "IC5", "NC5" }.Select(c => Max(GAS, layer, c)).ToArray();
        }

        private static double Max(string table, BaseLayer layer, string col)
        {
            // Samples equal to -9999 are left out; a layer with no other samples makes Max throw,
            // since LINQ's Max has no value for an empty sequence.
            return In(table, layer).Select(r => r[col]).Where(v => v != -9999).Max();
        }

        private static double Min(string table, BaseLayer layer, string col)
        {
            return In(table, layer).Select(r => r[col]).Where(v => v != -9999).Min();
        }

        private static double Ave(string table, BaseLayer layer, string col)
        {
            // Average also throws on an empty sequence, so each averaged span must hold at least
            // one valid sample.
            return In(table, layer).Select(r => r[col]).Where(v => v != -9999).Average();
        }

        /// <summary>The layers of a well in the layer table, as the data-source panel makes them from its rows.</summary>
        private static List<BaseLayer> LayerRows(string well)
        {
            // Layer rows come back as text; top and bottom depths go through Num, while the
            // conclusion text names the layer.
            return TextRows("T_D_Layer", well).Select(r => (BaseLayer)new ConclusionLayer
            {
                WellCode = well, LayerTable = "T_D_Layer", LayerColumn = "CONCLUSION", LayerName = r["CONCLUSION"], Conclusion = r["CONCLUSION"],
                TopDepth = Num(r["TOP"]), BottomDepth = Num(r["BOTTOM"]), RepColor = Color.Red
            }).ToList();
        }

        /// <summary>The spans between a well's consecutive formation marks, as the mark panels make them.</summary>
        private static List<BaseLayer> MarkSpans(string well)
        {
            List<Dictionary<string, string>> marks = TextRows("T_D_Mark", well);
            // n marks give n - 1 spans, each from one mark's depth to the next; with one mark or
            // none, Take gets 0 or -1 and the list is empty.
            return marks.Take(marks.Count - 1).Select((m, i) => (BaseLayer)new ConclusionLayer
            {
                WellCode = well, LayerTable = "T_D_Mark", LayerName = m["name"], Conclusion = m["name"],
                TopDepth = Num(m["DEPTH"]), BottomDepth = Num(marks[i + 1]["DEPTH"]), RepColor = Color.Blue
            }).ToList();
        }

        /// <summary>The numeric rows of a table whose depth lies inside a layer.</summary>
        private static IEnumerable<Dictionary<string, double>> In(string table, BaseLayer layer)
        {
            // Depth bounds are inclusive at both ends, so a row on a shared boundary counts in
            // both neighbouring layers.
            return Rows(table, layer.WellCode).Where(r => Inside(r["DEPTH"], layer));
        }

        private static bool Inside(double depth, BaseLayer layer)
        {
            return depth >= layer.TopDepth && depth <= layer.BottomDepth;
        }

        /// <summary>A value as the percent mode shows it: its share of the sum, in percent, to two places.</summary>
        private static double Percent(double value, double sum)
        {
            // Rounding to two places matches the shown percentages, so 1/3 becomes 33.33.
            return Math.Round(value * 100 / sum, 2);
        }

        private static double Round(double v)
        {
            return Math.Round(v, 6);
        }

        private static double[] Pair(double x, double y)
        {
            // Both coordinates are rounded to six places, so arrays built here and read from a
            // chart compare equal despite small floating-point differences.
            return new[] { Round(x), Round(y) };
        }

        private static List<double[]> Points(BaseSeries series)
        {
            return series.Data.Select(v => Pair(v.x, v.y)).ToList();
        }

        /// <summary>Every drawn point of a unit, series after series.</summary>
        private static List<double[]> Points(BaseUnit unit)
        {
            // The point lists of all series are joined in series order, so the order of the series
            // matters to every comparison that uses this.
            return unit.AttachChart.GetAllSeries().SelectMany(Points).ToList();
        }

        #endregion
    }
}
