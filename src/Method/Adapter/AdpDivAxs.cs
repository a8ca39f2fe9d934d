/*
 * Regroups the data sets made by an earlier step. Every point of the i-th set has its X value (or
 * its Y value when IsTranXAxis is false) replaced by StartIndex + i × IndexInterval. The value it
 * replaced picks a group name through NewGrpNameMap. Points are then collected into new sets, one
 * per group name, and these replace DataSource. GrpNameRefNewAxisVal records which original set
 * name each axis position came from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DotNetBaseUI;

namespace TeldaRex.Method.Adapter
{
    /// <summary>
    /// 使用XY轴方式分组数据，本质上只是将顶部深度和底部深度相同的数据的X轴或者Y值设置为相同
    /// </summary>
    public class AdpDivAxs : AdpDivBase
    {
        public int StartIndex = 1;
        public int IndexInterval = 1;
        public bool IsTranXAxis = true;//是否为转化横轴，false的时候为转化纵轴
        /// <summary>
        /// 为转换后的坐标指定新的值，比如使用1 2 4 8表示X轴上相邻层序（不为1表示去一部分层位）
        /// key=原来的值,value=改变后的值，与XOrY参数搭配使用
        /// </summary>
        public Dictionary<double, string> NewGrpNameMap = null;
        /// <summary>
        /// 为转换后的坐标指定新的值对应的组名称，key值等于startIndex + index*indexInterval的值
        /// </summary>
        public Dictionary<int, string> GrpNameRefNewAxisVal = new Dictionary<int,string>();
        public AdpDivAxs(Dictionary<double, string> newGrpNameMap,
            bool isTranXAxis = true, int startIndex = 1, int indexInterval = 1)
        {
            this.NewGrpNameMap = newGrpNameMap;
            this.StartIndex = startIndex;
            this.IndexInterval = indexInterval;
            this.IsTranXAxis = isTranXAxis;
        }

        #region IPartition 成员
        public override bool Execute(TeldaRex.Proxy.IChartProxy proxy, UnitDataSource dataSouce)
        {
            // NewGrpNameMap must be non-null whenever any set has points, because it is read and
            // extended for every point.
            if (dataSouce.LayerList == null || dataSouce.LayerList.Count < 1) return false;

            // index numbers the generated names. grpIdg numbers the new sets, starting at 0, in
            // the order they are first created.
            int index = 1;
            int grpIdg = 0;
            this.GrpNameRefNewAxisVal.Clear();
            //将分块的数据进行整合
            Dictionary<string, BasDatSet> recordSet = new Dictionary<string, BasDatSet>();
            // Example with StartIndex 1 and IndexInterval 2: the first set's points get axis value
            // 1, the second set's 3 and the third set's 5.
            for (int i = 0,indexVal = this.StartIndex; i < dataSouce.DataSource.Count; i++,indexVal += this.IndexInterval)
            {
                BasDatSet set = dataSouce.DataSource[i];
                this.GrpNameRefNewAxisVal.Add(indexVal, set.Name);
                for (int j = 0; j < set.Values.Count; j++)
                {
                    double txtVal = 0;
                    if (this.IsTranXAxis)
                    {
                        txtVal = set.Values[j].XValue;
                        set.Values[j].XValue = indexVal;
                    }
                    else
                    {
                        txtVal = set.Values[j].YValue;
                        set.Values[j].YValue = indexVal;
                    }
                    // Old values are matched as exact double keys. An unseen value gets the next
                    // free name 组N, skipping names already used as values, and is added to the
                    // caller's map, so later runs reuse that name.
                    if (!NewGrpNameMap.ContainsKey(txtVal))
                    {
                        while (this.NewGrpNameMap.ContainsValue("组" + index)) index++;
                        this.NewGrpNameMap.Add(txtVal, "组" + index);
                        index++;
                    }
                    string newGrpName = this.NewGrpNameMap[txtVal];

                    BasDatSet dataSet = null;

                    //以X轴分组
                    if (!recordSet.ContainsKey(newGrpName))
                    {
                        BasDatSet tmpSet = new BasDatSet();
                        tmpSet.Name = newGrpName;
                        // Each new set records this divider and its group id.
                        tmpSet.DividerList.Add(this);
                        tmpSet.GroupIDList.Add(grpIdg);
                        recordSet.Add(newGrpName, tmpSet);
                        grpIdg++;
                    }
                    dataSet = recordSet[newGrpName];
                    //以X轴分组
                    dataSet.Name = newGrpName;
                    dataSet.Values.Add(set.Values[j]);
                }
            }
            dataSouce.DataSource.Clear();
            dataSouce.DataSource.AddRange(recordSet.Values.ToList());

            return true;
        }
        #endregion
        public override Interface.IAdapter Copy()
        {
            // The map is duplicated so that names added by the copy's Execute do not change this
            // adapter's map.
            AdpDivAxs adapter = new AdpDivAxs(this.NewGrpNameMap == null ? null : new Dictionary<double, string>(this.NewGrpNameMap), this.IsTranXAxis, this.StartIndex,
                this.IndexInterval);
            return adapter;
        } 
    }
}
