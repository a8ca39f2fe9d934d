/*
 * Keeps the existing data sets as they are, attaches this divider to each one, gives each a
 * sequential group ID and, if enabled, names it after the X and Y curve aliases.
 */
using TeldaRex.Proxy;
using BELNEZA.DataInterface;
using TeldaRex.Method.Interface;
using TeldaRex.Unit;
using DotNetBaseUI;
using BELNEZA.DataInterface.DataModel;
using TeldaRex.Class;
using BELNEZA.DrawLibrary;

namespace TeldaRex.Method.Adapter
{
   public class AdpDivDS:AdpDivBase
   {
       /// <summary>
       /// The counter is never reset, so repeated Execute calls keep raising the IDs; a Copy starts
       /// again at 0.
       /// </summary>
       protected int m_groupIndex = 0;

       public bool IsAutoName = true;

        public AdpDivDS()
            : base() { }


       public override bool Execute(TeldaRex.Proxy.IChartProxy proxy, UnitDataSource dataSouce)
        {
      //每组新的数据缓存列表
      foreach (BasDatSet set in dataSouce.DataSource)
      {

          if (IsAutoName)
          {
              if (dataSouce.XIndex != null && dataSouce.YIndex != null)
                  set.Name = dataSouce.XIndex.NameAlias + "/" + dataSouce.YIndex.NameAlias;
              else if (dataSouce.XIndex != null && dataSouce.YIndex == null)
                  set.Name = dataSouce.XIndex.NameAlias;
              else if (dataSouce.XIndex == null && dataSouce.YIndex != null)
                  set.Name = dataSouce.YIndex.NameAlias;
          }
          //增加分组器和分组id；
          set.DividerList.Add(this);
          // The set's index in this pass becomes its group ID, and through the base class it picks
          // the color and symbol.
          set.GroupIDList.Add(m_groupIndex);
          m_groupIndex++;
      }
       return true;
        }


       public override AdapterType GetAdapterType()
        {
            return AdapterType.Divider;
        }


       public override IAdapter Copy()
        {
      AdpDivDS divider=new AdpDivDS ();
      divider.IsAutoName = IsAutoName;
            return divider;
        }
    }
}
