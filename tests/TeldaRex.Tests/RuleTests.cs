/*
 * Checks the rules that chart units and their adapters keep, against the host's shared well-data
 * proxy and its sample tables. Most tests build a UnitDataSource over a few conclusion layers and
 * fill it with AdpXYRepAss or AdpAssIdxVal. They then run a divider, filter or transform on it and
 * compare the result with values that the private helpers read straight from the proxy. The layers
 * L1 to L4 and every proxy call are shared by all tests, which the assembly runs one after
 * another. Other tests round-trip units and filters through XML, save fittings through a private
 * field and click handler, and check that charts answer bad input by returning false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using BELNEZA.DataInterface.DataModel;
using BELNEZAChart;
using BELNEZAChart.Series;
using DotNetBaseUI;
using TeldaRex.Chart;
using TeldaRex.Chart.AssembelChart;
using TeldaRex.Chart.XYChart;
using TeldaRex.Class;
using TeldaRex.Method;
using TeldaRex.Method.Adapter;
using TeldaRex.Method.Interface;
using TeldaRex.Proxy;
using TeldaRex.Unit;
using TeldaRex.Unit.XYUnit;
using Xunit;

namespace TeldaRex.Tests
{
    /// <summary>
    /// The rules the jobs rest on: adapters, data conversion, unit XML, the fitting formula text and harmless mistakes.
    /// </summary>
    public class RuleTests
    {
        // layers of the sample's layer table T_D_Layer
        private static readonly ConclusionLayer L1 = Layer("W001", 2012, 2018, "油层", Color.Red);
        /// <summary>
        /// L2 lies below L1 in the same well W001. L3's depths overlap L2's but belong to W002, so
        /// splitting by well and splitting by layer give different groups.
        /// </summary>
        private static readonly ConclusionLayer L2 = Layer("W001", 2044, 2050, "气层", Color.Blue);
        private static readonly ConclusionLayer L3 = Layer("W002", 2042, 2049, "油层", Color.Green);
        /// <summary>
        /// Adds a third W001 layer with a third conclusion, so W001 holds three layers and three
        /// distinct conclusions.
        /// </summary>
        private static readonly ConclusionLayer L4 = Layer("W001", 2060, 2066, "油水同层", Color.Gray);

        /// <summary>
        /// Each single-value mode is paired with the LINQ aggregate that builds its expected
        /// values. AllValue is left out because it keeps every value instead of reducing them, and
        /// it is tested on its own below.
        /// </summary>
        private static readonly Dictionary<RepValMode, Func<IEnumerable<double>, double>> RepModes =
            new Dictionary<RepValMode, Func<IEnumerable<double>, double>>
            {
                { RepValMode.MaxValue, Enumerable.Max }, { RepValMode.MinValue, Enumerable.Min }, { RepValMode.AveValue, Enumerable.Average },
            };

        [Fact]
        public void DividersSplitTheValuesByWellLayerConclusionTableAndDataSet()
        {
            // Four layers give one data set of four values. Dividing by well makes two sets in
            // order of first appearance: W001 with L1, L2 and L4 (3 values), then W002 with L3 (1
            // value). The set names are the wells' display names from the proxy, not their codes.
            UnitDataSource ds = OneValuePerLayer(L1, L2, L3, L4);
            var byWell = new AdpDivBuffer(AdpDivMode.DivByWell);
            Assert.True(byWell.Execute(Host.Proxy, ds));
            Assert.Equal(new[] { "示例1井", "示例2井" }, Names(ds));
            Assert.Equal(new[] { 3, 1 }, ds.DataSource.Select(s => s.Values.Count));

            ds = OneValuePerLayer(L1, L2, L3, L4);
            var byLayer = new AdpDivBuffer(AdpDivMode.DivByLayer);
            byLayer.Execute(Host.Proxy, ds);
            // The layer divider makes one set per layer, in the order the layers were given. Each
            // set is named with the well name, a CRLF, then top-bottom depth.
            Assert.Equal(new[] { "示例1井\r\n2012-2018", "示例1井\r\n2044-2050", "示例2井\r\n2042-2049", "示例1井\r\n2060-2066" }, Names(ds));
            // Set 1 holds L2, so its colour is L2's RepColor, Blue. The divider reports the
            // highest confidence for colour.
            Assert.Equal(Color.Blue, byLayer.GetRenderColor(ds.DataSource[1].GroupIDList[0]));
            Assert.Equal(int.MaxValue, byLayer.GetConfidence(RenderConfidenceType.Color));

            // a second divider splits each group again and names it under its parent
            ds = OneValuePerLayer(L1, L2, L3, L4);
            // Dividing by well first gives group 0 for W001 and group 1 for W002. The conclusion
            // divider then splits inside each of those groups.
            new AdpDivBuffer(AdpDivMode.DivByWell).Execute(Host.Proxy, ds);
            var byConclusion = new AdpDivBuffer(AdpDivMode.DivByConclusion);
            byConclusion.Execute(Host.Proxy, ds);
            // W001's three conclusions come first, in layer order, then W002's one. Each name is
            // the parent's name, a CRLF, then the conclusion.
            Assert.Equal(new[] { "示例1井\r\n油层", "示例1井\r\n气层", "示例1井\r\n油水同层", "示例2井\r\n油层" }, Names(ds));
            // The last set's id list holds its parent well group 1, then its own group id 3.
            Assert.Equal(new[] { 1, 3 }, ds.DataSource[3].GroupIDList);
            // Group 3 holds L3, yet its colour is #FF0000 and not L3's Green, so this divider
            // takes the colour from the conclusion and not from the layer.
            Assert.Equal(ColorTranslator.FromHtml("#FF0000").ToArgb(), byConclusion.GetRenderColor(3).ToArgb());
            Assert.Equal(int.MaxValue, byConclusion.GetConfidence(RenderConfidenceType.DotSymbol));

            // the table divider groups by the test-oil conclusion at each value's depth
            ds = OneValuePerLayer(L1, L2, L3);
            // The table divider looks up the CONCLUSION column of T_D_TestOil at each value's
            // depth. L1 and L3 fall under one conclusion and L2 under another, so there are two
            // sets.
            Assert.True(new AdpDivTable("T_D_TestOil", "CONCLUSION").Execute(Host.Proxy, ds));
            Assert.Equal(new[] { "工业油流", "工业气流" }, Names(ds));
            // The values keep their layer order inside each set: L1 then L3, and L2 alone.
            Assert.Equal(new[] { new BaseLayer[] { L1, L3 }, new BaseLayer[] { L2 } }, ds.DataSource.Select(s => s.Values.Select(v => v.SourceLayer).ToArray()));

            // one data-set divider numbers the data sets of several X/Y pairs in turn
            var byDataSet = new AdpDivDS();
            // A single AdpDivDS instance numbers the sets across calls: the first source's set
            // gets group 0 and the second source's set gets group 1.
            UnitDataSource first = OneValuePerLayer(L1), second = OneValuePerLayer(L2);
            byDataSet.Execute(Host.Proxy, first);
            byDataSet.Execute(Host.Proxy, second);
            Assert.Equal(new[] { 0, 1 }, new[] { first, second }.Select(d => d.DataSource.Single().GroupIDList.Single()));
            // The divider also adds itself to each divided set's DividerList.
            Assert.Same(byDataSet, second.DataSource[0].DividerList.Single());
        }

        [Fact]
        public void RepresentativeValuesFollowTheModeThroughTheProxy()
        {
            // Each mode runs three adapters in turn. The expected values apply the same aggregate
            // to the proxy's valid values for each layer.
            foreach (var mode in RepModes)
            {
                // scatter: one point per layer from the core table
                UnitDataSource xy = new UnitDataSource(new List<BaseLayer> { L1, L3 }, Index("T_D_Core", "POR"), Index("T_D_Core", "PERM"));
                // With a single-value mode, each layer's POR and PERM reduce to one point. The
                // point's depth is the layer's midpoint: (2012+2018)/2 = 2015 and (2042+2049)/2 =
                // 2045.5.
                Assert.True(new AdpXYRepAss(true, mode.Key).Execute(Host.Proxy, xy));
                Near(new[] { L1, L3 }.Select(l => mode.Value(Values(l, "T_D_Core", "POR"))), xy.DataSource[0].Values.Select(v => v.XValue));
                Near(new[] { L1, L3 }.Select(l => mode.Value(Values(l, "T_D_Core", "PERM"))), xy.DataSource[0].Values.Select(v => v.YValue));
                Assert.Equal(new[] { 2015.0, 2045.5 }, xy.DataSource[0].Values.Select(v => v.Depth));

                // radar, stack, trend: one value per layer and curve, then one per curve over a well's layers
                var curves = new List<BELNEZACurveIndex> { Index("T_D_Log", "GR"), Index("T_D_Log", "AC") };
                var idx = new UnitDataSource(new List<BaseLayer> { L1, L2, L3 });
                // Gives one value per layer and curve, layer by layer: L1-GR, L1-AC, L2-GR and so
                // on. With the last two arguments 0 and 1, Y is the curve's position, so Y runs
                // 0,1 for each layer.
                Assert.True(new AdpAssIdxVal(curves, mode.Key, true, 0, 1).Execute(Host.Proxy, idx));
                Near(from l in new[] { L1, L2, L3 } from c in curves select mode.Value(Values(l, c.TableName, c.Name)), idx.DataSource[0].Values.Select(v => v.XValue));
                Assert.Equal(new double[] { 0, 1, 0, 1, 0, 1 }, idx.DataSource[0].Values.Select(v => v.YValue));
                // Dividing by well leaves set 0 as W001, holding L1 and L2, before the next step
                // reduces it per curve.
                new AdpDivBuffer(AdpDivMode.DivByWell).Execute(Host.Proxy, idx);
                // Each curve's per-layer values in the W001 set reduce to one value with the same
                // mode. The result is an aggregate of aggregates; for MaxValue it is the larger of
                // L1's max GR and L2's max GR.
                Assert.True(new AdpTranXYRepUni(mode.Key, true, AdpTranXYRepUni.AssDataMode.UnityValue).Execute(Host.Proxy, idx));
                Near(curves.Select(c => mode.Value(new[] { L1, L2 }.Select(l => mode.Value(Values(l, c.TableName, c.Name))))), idx.DataSource[0].Values.Select(v => v.XValue));
                Assert.Equal(new double[] { 0, 1 }, idx.DataSource[0].Values.Select(v => v.YValue));
            }

            // all values: every matched pair, each with the layer it lies in
            UnitDataSource all = new UnitDataSource(new List<BaseLayer> { L1, L3 }, Index("T_D_Core", "POR"), Index("T_D_Core", "PERM"));
            // AllValue keeps every matched POR/PERM pair, L1's before L3's, and tags each pair
            // with its layer. The expected layer list shows each of these layers holds two core
            // samples.
            new AdpXYRepAss(true, RepValMode.AllValue).Execute(Host.Proxy, all);
            Near(Values(L1, "T_D_Core", "POR").Concat(Values(L3, "T_D_Core", "POR")), all.DataSource[0].Values.Select(v => v.XValue));
            Near(Values(L1, "T_D_Core", "PERM").Concat(Values(L3, "T_D_Core", "PERM")), all.DataSource[0].Values.Select(v => v.YValue));
            Assert.Equal(new BaseLayer[] { L1, L1, L3, L3 }, all.DataSource[0].Values.Select(v => v.SourceLayer));

            // all values by index: a data set per curve, the index counting on over the layers
            var allIdx = new UnitDataSource(new List<BaseLayer> { L1, L3 });
            // AllValue by index makes one set per curve, named by the curve's alias. Y counts
            // 0,1,2,... straight through L1's values and on into L3's, without starting again at
            // each layer.
            new AdpAssIdxVal(new List<BELNEZACurveIndex> { Index("T_D_Log", "GR"), Index("T_D_Log", "AC") }, RepValMode.AllValue, true, 0, 1).Execute(Host.Proxy, allIdx);
            Assert.Equal(new[] { "自然伽马", "声波时差" }, Names(allIdx));
            double[] gr = Values(L1, "T_D_Log", "GR").Concat(Values(L3, "T_D_Log", "GR")).ToArray();
            Near(gr, allIdx.DataSource[0].Values.Select(v => v.XValue));
            Assert.Equal(Enumerable.Range(0, gr.Length).Select(i => (double)i), allIdx.DataSource[0].Values.Select(v => v.YValue));
        }

        [Fact]
        public void FilterDropsTheValuesThatMeetItsConditionAndKeepsItThroughATemplate()
        {
            // This wide W001 layer (2010 to 2050) holds enough core samples for each filter to
            // drop some points and keep others.
            ConclusionLayer layer = Layer("W001", 2010, 2050, "油层", Color.Red);
            double[] por = Values(layer, "T_D_Core", "POR"), depths = Values(layer, "T_D_Core", "POR", true);

            // GEQ_LEQ on X with 18 and 21 drops the points where 18 <= POR <= 21. Only the points
            // outside that closed range remain.
            var inRange = new AdpFilterValue(null, AssZIdxMode.XAxis) { ExpressionMode = ExpressionType.GEQ_LEQ, FstValParam = 18, SecValParam = 21 };
            Assert.Equal(por.Where(x => x < 18 || x > 21), Filtered(layer, inRange).Select(v => v.XValue));

            // LSS on depth reads only the second parameter. Points shallower than 2030 are
            // dropped, leaving those at 2030 or deeper.
            var shallow = new AdpFilterValue(null, AssZIdxMode.Depth) { ExpressionMode = ExpressionType.LSS, SecValParam = 2030 };
            Assert.Equal(depths.Where(d => d >= 2030), Filtered(layer, shallow).Select(v => v.Depth));

            // a column of another table, in a filter stored in a template and read back from it
            var lith = new AdpFilterValue(Index("T_D_Core", "LITH"), AssZIdxMode.Other) { ExpressionMode = ExpressionType.LIKE, StrMatchKey = "中" };
            BaseUnit saved = UnitManager.CreateUnit(Host.Proxy, UnitType.Point, null), applied = UnitManager.CreateUnit(Host.Proxy, UnitType.Point, null);
            saved.AddAdapter(lith);
            // The filter is written into saved's template XML and read back as a new adapter on
            // applied. Matching ToString and ZAxisIndex show that the mode, the key and the column
            // all survive the trip.
            Assert.True(applied.ApplyTemplate(saved.SaveTemplate(new XmlDocument()), Host.Proxy));
            var stored = (AdpFilterValue)applied.GetAllAdapter(AdapterType.Filter).Single();
            Assert.Equal(lith.ToString(), stored.ToString());
            Assert.Equal("LITH", stored.ZAxisIndex.Name);
            // The expected points come from a DataTable query on the core table: depth inside the
            // layer, LITH not containing the key, ordered by depth.
            DataRow[] rows = Host.Proxy.GetPointList("W001", "T_D_Core").getTable().Select("DEPTH >= 2010 AND DEPTH <= 2050 AND LITH NOT LIKE '%中%'", "DEPTH");
            Assert.Equal(rows.Select(r => (double)r["POR"]), Filtered(layer, stored).Select(v => v.XValue));
        }

        [Fact]
        public void NormalisingScalesEachDataSetToItsSum()
        {
            var ds = new UnitDataSource(new List<BaseLayer> { L1, L3 });
            // Each layer's maximum GR and AC, with Y 0 and 1. Dividing by well then gives W001
            // with L1's two values and W002 with L3's two values.
            new AdpAssIdxVal(new List<BELNEZACurveIndex> { Index("T_D_Log", "GR"), Index("T_D_Log", "AC") }, RepValMode.MaxValue, true, 0, 1).Execute(Host.Proxy, ds);
            new AdpDivBuffer(AdpDivMode.DivByWell).Execute(Host.Proxy, ds);
            double[][] before = ds.DataSource.Select(s => s.Values.Select(v => v.XValue).ToArray()).ToArray();

            // Scales each set's X values so they sum to 100, rounded to 2 places. For example, 30
            // and 10 become 75 and 25. The Y values stay as they were.
            Assert.True(new AdpTranNormal(true, false, 100).Execute(Host.Proxy, ds));
            for (int i = 0; i < before.Length; i++)
            {
                Assert.Equal(before[i].Select(x => Math.Round(x * 100 / before[i].Sum(), 2)), ds.DataSource[i].Values.Select(v => v.XValue));
                Assert.Equal(new double[] { 0, 1 }, ds.DataSource[i].Values.Select(v => v.YValue));
            }
            // With the first flag false, Execute returns false.
            Assert.False(new AdpTranNormal(false, false).Execute(Host.Proxy, ds));
        }

        [Fact]
        public void DataConverterGroupsLayersByWellAndReadsCurvesByName()
        {
            var converter = new DataConverter();
            // Wells appear in order of first appearance, and each well keeps its layers' order. So
            // L1, L3, L2 give W001 -> [L1, L2] and W002 -> [L3].
            Dictionary<string, List<BaseLayer>> groups = converter.GroupByWell(new List<BaseLayer> { L1, L3, L2 });
            Assert.Equal(new[] { "W001", "W002" }, groups.Keys);
            Assert.Equal(new BaseLayer[] { L1, L2 }, groups["W001"]);

            ICurveList curves = Host.Proxy.GetCurveList("W001", "T_D_Log");
            double[] gr = Values(L1, "T_D_Log", "GR"), depths = Values(L1, "T_D_Log", "GR", true);
            double depth, value;
            // Returns the largest valid GR in the range and its depth. The expected depth is that
            // of the first sample holding the maximum.
            Assert.True(converter.GetCrvMaxValDep("GR", curves, L1.TopDepth, L1.BottomDepth, out depth, out value));
            Assert.Equal(new[] { depths[Array.IndexOf(gr, gr.Max())], gr.Max() }, new[] { depth, value });
            Assert.True(converter.GetCrvMinValDep("GR", curves, L1.TopDepth, L1.BottomDepth, out depth, out value));
            Assert.Equal(new[] { depths[Array.IndexOf(gr, gr.Min())], gr.Min() }, new[] { depth, value });
            // A curve name the list does not hold returns false.
            Assert.False(converter.GetCrvMaxValDep("XX", curves, L1.TopDepth, L1.BottomDepth, out depth, out value));
            // a whole well (the well list's layers run from -inf to +inf) takes the whole curve
            double[] wholeGr = curves.getCurve("GR").getData() as double[];
            // Infinite bounds cover every depth, so the maximum is taken over the curve's whole
            // data array.
            Assert.True(converter.GetCrvMaxValDep("GR", curves, double.NegativeInfinity, double.PositiveInfinity, out depth, out value));
            Assert.Equal(wholeGr.Max(), value);

            // names match without regard to case; the no-value mark reads as NaN, or as 0 in the Ex forms
            Assert.Equal(gr[1], converter.GetValByDepth(depths[1], "gr", curves));
            Assert.Equal(gr.Average(), converter.GetAveValByRange(L1.TopDepth, L1.BottomDepth, curves, "Gr"), 6);
            // SW at depth 2000 holds the no-value mark: the plain form returns NaN, while the Ex
            // forms return 0, as they also do for an unknown curve.
            Assert.True(double.IsNaN(converter.GetValByDepth(2000, "SW", curves)));
            Assert.Equal(0, converter.GetValByDepthEx(2000, "SW", curves));
            Assert.Equal(0, converter.GetAveValByRangeEx(L1.TopDepth, L1.BottomDepth, curves, "XX"));
        }

        [Fact]
        public void UnitManagerMakesEveryMappedTypeAndAUnitKeepsItsTemplateAttributes()
        {
            // CreateUnit returns null for these five types. Every other UnitType value must give a
            // unit that survives a Save/Open round trip.
            var unmapped = new[] { UnitType.Travell, UnitType.OneToAllAss, UnitType.OneToOneAss, UnitType.VerticalAss, UnitType.VerticalTimeAss };
            foreach (UnitType type in Enum.GetValues(typeof(UnitType)))
            {
                BaseUnit unit = UnitManager.CreateUnit(Host.Proxy, type, null);
                if (unmapped.Contains(type))
                {
                    Assert.Null(unit);
                    continue;
                }
                // These settings differ from a new unit's, so the comparison fails if Open keeps
                // defaults instead of reading them back.
                unit.HVRatio = 0.5;
                unit.RepValueMode = RepValMode.MinValue;
                unit.GroupValueMode = GroupValMode.Well;
                unit.IsDockFull = false;
                unit.Padding = new Padding(1, 2, 3, 4);
                BaseUnit opened = UnitManager.CreateUnit(Host.Proxy, type, null);
                Assert.True(opened.Open(unit.Save(new XmlDocument()), Host.Proxy));
                Assert.Equal(new object[] { type, 0.5, RepValMode.MinValue, GroupValMode.Well, false, new Padding(1, 2, 3, 4) },
                    new object[] { opened.UnitType, opened.HVRatio, opened.RepValueMode, opened.GroupValueMode, opened.IsDockFull, opened.Padding });
                unit.Dispose();
                opened.Dispose();
            }
        }

        [Fact]
        public void FittingFormulaTextFollowsTheRegressionType()
        {
            var unit = (PointUnit)UnitManager.CreateUnit(Host.Proxy, UnitType.Point, null);
            unit.XAxisIndexList.Add(Index("T_D_Log", "GR"));
            // The unit's private selected-series field is set by reflection to the new fitting
            // line, so the save handler acts on that line.
            FieldInfo selSeries = typeof(BaseUnit).GetField("m_selSeries", BindingFlags.NonPublic | BindingFlags.Instance);
            // The proxy's m_virtualFittings map receives each saved fitting, keyed by the
            // fitting's name. Each value pairs the formula text with a curve index.
            var stored = Drive.Field<IDictionary>(Host.Proxy, "m_virtualFittings");
            // Each case holds a generating function, a pattern for the formula text, and the two
            // constants that the pattern must capture. In the linear case the minus sign is part
            // of the text, so b reads as 3 for 2*X-3.
            var cases = new (FittingType type, Func<double, double> f, string pattern, double a, double b)[]
            {
                (FittingType.Linear, x => 2 * x - 3, @"^(.+)\*X-(.+)$", 2, 3),
                (FittingType.Logrithm, x => 3 * Math.Log(x) + 2, @"^(.+)\*log\(X\)\+(.+)$", 3, 2),
                (FittingType.Exponential, x => 2 * Math.Exp(0.5 * x), @"^(.+)\*exp\((.+)\*X\)$", 2, 0.5),
                (FittingType.Power, x => 4 * Math.Pow(x, 1.5), @"^(.+)\*pow\(X,(.+)\)$", 4, 1.5),
            };
            foreach (var c in cases)
            {
                var series = new BaseSeries();
                // Six exact points, x = 1 to 6, lie on the curve, so the regression must recover
                // the constants to 6 decimals.
                for (int x = 1; x <= 6; x++)
                    series.Data.Add(new AxisValue(x, c.f(x), 0));
                unit.AttachChart.AddSeries(series, false);
                var param = new FittingParam { Name = "rule-" + c.type, RegressionType = c.type, DataSourceType = FittingDataType.CHOOSE_GROUP_SERIES };
                param.DataIDList.Add(series.ID);
                // The fitting's id comes back through the ref argument and is used to look up the
                // line.
                Guid id = Guid.Empty;
                Assert.True(unit.AttachChart.Fitting2D(param, ref id));
                selSeries.SetValue(unit, unit.AttachChart.GetFittingLine(id).FittingLine);
                Drive.Call(unit, "menuItemSaveFitting_Click", null, EventArgs.Empty);
                string formula = ((KeyValuePair<string, BELNEZACurveIndex>)stored[param.Name]).Key;
                Match m = Regex.Match(formula, c.pattern);
                Assert.True(m.Success, formula);
                Assert.Equal(c.a, double.Parse(m.Groups[1].Value), 6);
                Assert.Equal(c.b, double.Parse(m.Groups[2].Value), 6);
            }
        }

        [Fact]
        public void DataSourcePanelsKeepTheLayersAndWellsTheHostSets()
        {
            // Each of the four chart kinds must pass its layer list and then its well list to the
            // selected unit.
            foreach (TGSBaseChart chart in new TGSBaseChart[] { Host.Create<BELNEZABarStepV10>(), Host.Create<BELNEZADepthV10>(), Host.Create<BELNEZAIdxValV10>(), Host.Create<BELNEZAPumpOff>() })
            {
                BaseUnit unit = Drive.Selected<BaseUnit>(chart);
                Assert.True(chart.SetSeleteUnitLayer(new List<BaseLayer> { L1, L3 }));
                Assert.Equal(new BaseLayer[] { L1, L3 }, unit.DataSource);
                Assert.True(chart.SetSeleteUnitWell(new List<string> { "W001", "W002" }));
                // After the wells are set, the data source holds one entry per given well, in the
                // same order.
                Assert.Equal(new[] { "W001", "W002" }, unit.DataSource.Select(l => l.WellCode));
                chart.Dispose();
            }
        }

        [Fact]
        public void EachJobPassesOverAHarmlessMistake()
        {
            // drawing with an axis left unbound, or with no layer, draws nothing
            var point = (PointUnit)UnitManager.CreateUnit(Host.Proxy, UnitType.Point, null);
            point.DataSource = new List<BaseLayer> { L1 };
            point.RefreshData();
            Assert.Empty(point.AttachChart.GetAllSeries());
            var noLayer = new UnitDataSource(new List<BaseLayer>(), Index("T_D_Log", "GR"), Index("T_D_Log", "AC"));
            // With no layers, both the representative-value adapter and the filter return false.
            Assert.False(new AdpXYRepAss(true, RepValMode.MaxValue).Execute(Host.Proxy, noLayer));
            Assert.False(new AdpFilterValue(null, AssZIdxMode.Depth).Execute(Host.Proxy, noLayer));
            // a group table with no conclusion column leaves the data alone
            UnitDataSource ds = OneValuePerLayer(L1);
            // An empty conclusion column makes the table divider return false, and the single set
            // stays as it was.
            Assert.False(new AdpDivTable("T_D_TestOil", "").Execute(Host.Proxy, ds));
            Assert.Single(ds.DataSource);

            // a chart made without a template file takes the built-in one; a missing chart file does not open
            var chart = Host.Create<BELNEZAPointV10>();
            BaseUnit attached = Drive.Attach(chart);
            var unit = (PointUnit)attached.GetSelected(false);
            Assert.Equal(new object[] { 1.5, RepValMode.AllValue, 0 }, new object[] { attached.HVRatio, unit.RepValueMode, unit.XAxisIndexList.Count });
            // This temp path is a fresh GUID name that is never created, so opening it fails.
            string path = Host.TempFile(".pnt");
            Assert.False(chart.OpenChart(path));
            // nor does a file that is not XML, as a chart or a template, while saving over it replaces it
            File.WriteAllText(path, "<root>");
            Assert.False(chart.OpenChart(path));
            Assert.False(chart.ApplyTemplate(path));
            // Saving a template or a chart over that bad file succeeds and replaces its contents,
            // after which the chart file opens.
            Assert.True(chart.SaveTemplate(path));
            File.WriteAllText(path, "<root>");
            Assert.True(chart.SaveChart(path));
            Assert.True(chart.OpenChart(path));
            // the last sub-unit stays
            Assert.False(chart.DelSubUnit());

            // with no sub-unit there is nothing to set wells on, add by the plain command, or export
            var multi = Host.Create<BELNEZAMultiChartV10>();
            Assert.False(multi.SetSeleteUnitWell(Host.Proxy.GetAllWellCodeList()));
            Assert.False(multi.AddSubUnit());
            Assert.False(multi.AddSubUnit(UnitType.Travell)); // a kind that no unit is made for
            string image = Host.TempFile(".png");
            // A failed export writes no file at the path.
            Assert.False(multi.ExportImage(image, ImageFormat.Png));
            Assert.False(File.Exists(image));
            chart.Dispose();
            multi.Dispose();
        }

        /// <summary>
        /// Each test layer uses its conclusion as its layer name and comes from the layer table
        /// T_D_Layer.
        /// </summary>
        private static ConclusionLayer Layer(string well, double top, double bottom, string conclusion, Color color)
        {
            return new ConclusionLayer { WellCode = well, LayerTable = "T_D_Layer", LayerName = conclusion, TopDepth = top, BottomDepth = bottom, Conclusion = conclusion, RepColor = color };
        }

        private static BELNEZACurveIndex Index(string table, string name)
        {
            // Looks up the column's alias among the valued and unvalued pairs, which are keyed by
            // alias with the name as value. First throws when no column has that name, and the
            // test fails.
            string alias = Host.Proxy.GetValColAliasAndName(table).Concat(Host.Proxy.GetUnValColAliasAndNameEx(table)).First(p => p.Value == name).Key;
            return new BELNEZACurveIndex { TableName = table, Name = name, NameAlias = alias };
        }

        /// <summary>
        /// The valid values of a column within a layer (or their depths), read straight from the proxy.
        /// </summary>
        private static double[] Values(BaseLayer layer, string table, string col, bool depths = false)
        {
            // The well name makes the proxy read the column in the layer's own well.
            BELNEZACurveIndex index = Index(table, col);
            index.WellName = layer.WellCode;
            double[] d, r;
            double[] v = Host.Proxy.GetValuesByIndex(layer.TopDepth, layer.BottomDepth, index, out d, out r);
            // Drops every value that appears in the proxy's no-value list. With depths set, it
            // returns those samples' depths instead of their values.
            return Enumerable.Range(0, v.Length).Where(i => !Host.Proxy.GetUnVaildList().Contains(v[i])).Select(i => depths ? d[i] : v[i]).ToArray();
        }

        /// <summary>
        /// One average value of the logs GR and AC per layer, each value carrying its layer.
        /// </summary>
        private static UnitDataSource OneValuePerLayer(params BaseLayer[] layers)
        {
            // Reduces each layer to the average of its GR and AC, tagged with the layer, for the
            // dividers to split.
            var ds = new UnitDataSource(layers.ToList(), Index("T_D_Log", "GR"), Index("T_D_Log", "AC"));
            new AdpXYRepAss(true, RepValMode.AveValue).Execute(Host.Proxy, ds);
            return ds;
        }

        private static List<DataValue> Filtered(BaseLayer layer, AdpFilterValue filter)
        {
            // Gives every POR/PERM point of the layer, in depth order, before the filter runs. The
            // filter must report success.
            var ds = new UnitDataSource(new List<BaseLayer> { layer }, Index("T_D_Core", "POR"), Index("T_D_Core", "PERM"));
            new AdpXYRepAss(true, RepValMode.AllValue).Execute(Host.Proxy, ds);
            Assert.True(filter.Execute(Host.Proxy, ds));
            return ds.DataSource[0].Values;
        }

        private static IEnumerable<string> Names(UnitDataSource ds)
        {
            return ds.DataSource.Select(s => s.Name);
        }

        private static void Near(IEnumerable<double> expected, IEnumerable<double> actual)
        {
            // Both sides are rounded to 6 places, so floating differences below that do not fail
            // the comparison.
            Assert.Equal(expected.Select(v => Math.Round(v, 6)), actual.Select(v => Math.Round(v, 6)));
        }
    }
}
