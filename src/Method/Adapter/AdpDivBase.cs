/*
 * Default divider that assigns each group a color, dot symbol and dash style by group index. The
 * constructor loads the color and symbol libraries from XML files under the application's Config
 * folder and makes their "IndexGroup" active. Dash styles come from the shared library instance.
 * Its Execute does no grouping, and subclasses override it together with the lookups.
 */
using System;

using System.Drawing;
using TeldaRex.Proxy;
using BELNEZA.DataInterface;
using TeldaRex.Method.Interface;
using TeldaRex.Unit;
using DotNetBaseUI;
using BELNEZA.DataInterface.DataModel;
using TeldaRex.Class;
using BELNEZA.DrawLibrary;
using BELNEZA.Algorithm;

namespace TeldaRex.Method.Adapter
{
    /// <summary>
    /// 分组器基类
    /// </summary>
    public class AdpDivBase : IAdpDivider
    {
        public ColorLibrary AttachColorLibrary = new ColorLibrary();

        public DashStyleLibrary AttachStyleLibrary = null;

        public DotSymbolLibrary AttachDotSymLibrary = new DotSymbolLibrary();

        public AdpDivBase() :
            base()
        {
           // The files are read in the constructor, so every new instance, each Copy included,
           // opens them again.
           AttachColorLibrary.Open(AppDomain.CurrentDomain.BaseDirectory + System.IO.Path.DirectorySeparatorChar + "Config" + System.IO.Path.DirectorySeparatorChar + 
               "ChartAnalyseModule" + System.IO.Path.DirectorySeparatorChar + "ChartColorLibrary" + System.IO.Path.DirectorySeparatorChar + "ChartClrLib.xml");
           AttachColorLibrary.ActiveColorGroup("IndexGroup");

                    AttachDotSymLibrary.Open(AppDomain.CurrentDomain.BaseDirectory + System.IO.Path.DirectorySeparatorChar + "Config" + System.IO.Path.DirectorySeparatorChar + 
                      "ChartAnalyseModule" + System.IO.Path.DirectorySeparatorChar + "ChartSymbolLibrary" + System.IO.Path.DirectorySeparatorChar + "ChartSymLib.xml");
AttachDotSymLibrary.ActiveSymbolGroup("IndexGroup");

           AttachStyleLibrary = DashStyleLibrary.MainInstance;

        }

        public virtual bool Execute(TeldaRex.Proxy.IChartProxy proxy, UnitDataSource dataSouce)
        {
            return false;
        }

        public virtual AdapterType GetAdapterType()
        {
            return AdapterType.Unknow;
        }

        public virtual System.Drawing.Drawing2D.DashStyle GetDashStyle(int groupID)
        {
            // The group ID is used directly as an index into the library, for dash styles here and
            // for symbols and colors below.
            return AttachStyleLibrary.GetSymbolByIndex(groupID);
        }

        public virtual DotSymbol GetDotSymbol(int groupID)
        {
            return AttachDotSymLibrary.GetSymbolByIndex(groupID);
        }

        public virtual Color GetRenderColor(int groupID)
        {
            return AttachColorLibrary.GetColorByIndex(groupID);
        }

        public virtual int GetConfidence(RenderConfidenceType type)
        {
            // -1 is the lowest render priority; AdpDivBuffer returns int.MaxValue to take
            // precedence over it.
            return -1;
        }

        public virtual IAdapter Copy()
        {
            AdpDivBase divider = new AdpDivBase();
            return divider;
        }
    }
}
