/*
 * Splits each data set of a chart's unit data source into sub-sets, grouped by a conclusion string
 * read from a named table at each value's depth. Execute asks the proxy whether the table is a
 * range table or a point table and runs the matching pass. Each pass walks every BasDatSet, looks
 * up a conclusion per value through that value's well, and groups values by that string. It then
 * builds one new set per group, which inherits the parent's group IDs and dividers and adds this
 * divider and a per-group index. The new sets replace the source's list only when at least one was
 * built.
 */
using System;
using System.Collections.Generic;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.DataInterface;
using BELNEZA;
using DotNetBaseUI;
using TeldaRex.Method.Interface;
using TeldaRex.Class;

namespace TeldaRex.Method.Adapter
{
    /// <summary>
    /// Divider adapter whose constructor fixes the table and field used to pick conclusions; Copy
    /// rebuilds an instance from those two values alone.
    /// </summary>
    public class AdpDivTable : AdpDivBase
    {
        private BELNEZA.DrawLibrary.ColorGroup m_conclusionClrGroup = null;
        private BELNEZA.DrawLibrary.DotSymbolGroup m_conclusionSymGroup = null;

        public string m_tableName = "";
        public string m_conclusionField = "";

        /// <summary>
        /// Group label used when a value's well has no list for the table or the lookup fails, so
        /// such values still land in a group instead of being dropped.
        /// </summary>
        private readonly string NONE_CONCLUSION = "无结论";

        public AdpDivTable(string tableName, string conclusionField)
        {
            m_conclusionClrGroup = AttachColorLibrary.GetCroupByName("ConclusionGroup");
            m_conclusionSymGroup = AttachDotSymLibrary.GetCroupByName("ConclusionGroup");
            m_tableName = tableName;
            m_conclusionField = conclusionField;
        }

        /// <summary>
        /// Range-table pass. Values whose SourceLayer is not a ConclusionLayer are skipped and
        /// appear in no output set. The value's depth is passed for both depth arguments of the
        /// lookup. Example: a set holds values at 1000 and 1005, and the range list returns "oil"
        /// for 1000 but fails at 1005; this yields two sets, "oil" and the no-conclusion label.
        /// </summary>
        private bool ExecuteRange(TeldaRex.Proxy.IChartProxy proxy, UnitDataSource dataSouce)
        {
            string wellname = "";
            string conclusion = "";
            int groupindex = 0;
            double depth = 0.0;
            List<BasDatSet> totalbasdat = new List<BasDatSet>();
            Dictionary<string, List<DataValue>> conclusiondatvaluedic = null;
            BasDatSet basdatset = null;

            foreach (BasDatSet basdat in dataSouce.DataSource)
            {
                // A fresh dictionary per source set keeps groups of different sets apart, so the
                // same conclusion in two source sets produces two output sets.
                conclusiondatvaluedic = new Dictionary<string, List<DataValue>>();
                foreach (DataValue datvalue in basdat.Values)
                {
                    ConclusionLayer lay = (datvalue.SourceLayer as ConclusionLayer);
                    if (lay == null) { continue; }
                    wellname = lay.WellCode;
                    depth = datvalue.Depth;
                    // The list is fetched per value rather than per set, because values in one set
                    // can come from different wells.
                    IRangeList rangelist = proxy.GetRangeList(wellname, m_tableName);
                    if (rangelist == null || !rangelist.tryGetStringByDepth(depth, depth, m_conclusionField, out conclusion))
                    {
                        conclusion = NONE_CONCLUSION;
                        if (!conclusiondatvaluedic.ContainsKey(conclusion)) conclusiondatvaluedic.Add(conclusion, new List<DataValue>());
                        conclusiondatvaluedic[conclusion].Add(datvalue);
                        continue;
                    }
                    if (!conclusiondatvaluedic.ContainsKey(conclusion)) conclusiondatvaluedic.Add(conclusion, new List<DataValue>());
                    conclusiondatvaluedic[conclusion].Add(datvalue);
                }
                // The group index restarts at 0 for each source set and follows the dictionary's
                // enumeration order, so it numbers groups within their own parent only.
                groupindex = 0;
                foreach (KeyValuePair<string, List<DataValue>> kvp in conclusiondatvaluedic)
                {
                    basdatset = new BasDatSet();
                    // A set with no group IDs yet gets just the conclusion as its name. A set
                    // already split by an earlier divider keeps its name and adds the conclusion
                    // on a new line, unless that name is blank. basdat.Name must be non-null here.
                    if (basdat.GroupIDList.Count == 0) basdatset.Name = kvp.Key; else
                    {
                        if (string.IsNullOrEmpty(basdat.Name.Trim())) basdatset.Name = kvp.Key; else
                            basdatset.Name = basdat.Name + "\r\n" + kvp.Key;
                    }
                    // Copying the parent's group ID and divider lists and then appending this
                    // step's entries records the whole chain of splits; for example, parent IDs
                    // [1] become [1, 0] for the first group.
                    basdatset.GroupIDList.AddRange(basdat.GroupIDList);
                    basdatset.GroupIDList.Add(groupindex);
                    basdatset.DividerList.AddRange(basdat.DividerList);
                    basdatset.DividerList.Add(this);
                    basdatset.Values.AddRange(kvp.Value);
                    totalbasdat.Add(basdatset);
                    groupindex++;
                }
            }
            // If no value had a ConclusionLayer, nothing was built, and the original sets are left
            // as they were rather than emptied.
            if (totalbasdat.Count != 0)
            {
                dataSouce.DataSource.Clear();
                dataSouce.DataSource = totalbasdat;
            }
            return true;
        }

        /// <summary>
        /// Point-table counterpart of ExecuteRange, with identical grouping and naming; it differs
        /// only in looking up the conclusion through an IPointList from GetPointList.
        /// </summary>
        private bool ExecutePoint(TeldaRex.Proxy.IChartProxy proxy, UnitDataSource dataSouce)
        {
            string wellname = "";
            string conclusion = "";
            int groupindex = 0;
            double depth = 0.0;
            List<BasDatSet> totalbasdat = new List<BasDatSet>();
            Dictionary<string, List<DataValue>> conclusiondatvaluedic = null;
            BasDatSet basdatset = null;

            foreach (BasDatSet basdat in dataSouce.DataSource)
            {
                conclusiondatvaluedic = new Dictionary<string, List<DataValue>>();
                foreach (DataValue datvalue in basdat.Values)
                {
                    ConclusionLayer lay = (datvalue.SourceLayer as ConclusionLayer);
                    if (lay == null) { continue; }
                    wellname = lay.WellCode;
                    depth = datvalue.Depth;
                    IPointList rangelist = proxy.GetPointList(wellname, m_tableName);
                    if (rangelist == null || !rangelist.tryGetStringByDepth(depth, depth, m_conclusionField, out conclusion))
                    {
                        conclusion = NONE_CONCLUSION;
                        if (!conclusiondatvaluedic.ContainsKey(conclusion)) conclusiondatvaluedic.Add(conclusion, new List<DataValue>());
                        conclusiondatvaluedic[conclusion].Add(datvalue);
                        continue;
                    }
                    if (!conclusiondatvaluedic.ContainsKey(conclusion)) conclusiondatvaluedic.Add(conclusion, new List<DataValue>());
                    conclusiondatvaluedic[conclusion].Add(datvalue);
                }
                groupindex = 0;
                foreach (System.Collections.Generic.KeyValuePair<string, List<DataValue>> kvp in conclusiondatvaluedic)
                {
                    basdatset = new BasDatSet();
                    if (basdat.GroupIDList.Count == 0) basdatset.Name = kvp.Key; else
                    {
                        if (string.IsNullOrEmpty(basdat.Name.Trim())) basdatset.Name = kvp.Key; else
                            basdatset.Name = basdat.Name + "\r\n" + kvp.Key;
                    }
                    basdatset.GroupIDList.AddRange(basdat.GroupIDList);
                    basdatset.GroupIDList.Add(groupindex);
                    basdatset.DividerList.AddRange(basdat.DividerList);
                    basdatset.DividerList.Add(this);
                    basdatset.Values.AddRange(kvp.Value);
                    totalbasdat.Add(basdatset);
                    groupindex++;
                }
            }
            if (totalbasdat.Count != 0)
            {
                dataSouce.DataSource.Clear();
                dataSouce.DataSource = totalbasdat;
            }
            return true;
        }

        #region IDataAdapter 成员

        /// <summary>
        /// Returns false without touching the data when the table name or field is empty. Otherwise
        /// it returns true, even when the table is neither range nor point; in that case no pass
        /// runs and the data is unchanged. The range check comes first, so a table that reports
        /// both kinds gets the range pass.
        /// </summary>
        public override bool Execute(TeldaRex.Proxy.IChartProxy proxy, UnitDataSource dataSouce)
        {
            if (string.IsNullOrEmpty(m_tableName) || string.IsNullOrEmpty(m_conclusionField)) return false;
            if (proxy.CheckTableIsRange("default", m_tableName))
            {
                ExecuteRange(proxy, dataSouce);
            }
            else if (proxy.CheckTableIsPoint("default", m_tableName))
            {
                ExecutePoint(proxy, dataSouce);
            }
            return true;
        }

        public override AdapterType GetAdapterType()
        {
            return AdapterType.Divider;
        }

        public override IAdapter Copy()
        {
            AdpDivTable table = new AdpDivTable(this.m_tableName,this.m_conclusionField);
            return table;
        }

        #endregion
    }
}
