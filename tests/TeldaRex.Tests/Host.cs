using System;
using System.IO;
using System.Reflection;
using DotNetUtilites.MsgBox;
using TeldaRex.Chart;
using WellData;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TeldaRex.Tests
{
    /// <summary>
    /// The host's part, as the example does it: a chart made with the well-data proxy on its sample file.
    /// </summary>
    static class Host
    {
        public static readonly WellDataProxy Proxy;

        static Host()
        {
            // The library joins its config paths to the base directory with no separator, as a program's
            // own base directory ends with one; the test host's does not, so it is given one here.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy",
                BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            if (!setup.ApplicationBase.EndsWith("/"))
                setup.ApplicationBase += "/";
            Proxy = new WellDataProxy();
        }

        public static T Create<T>(WellDataProxy proxy = null) where T : TGSBaseChart
        {
            return (T)Activator.CreateInstance(typeof(T), proxy ?? Proxy, new BELNEZAMsgBox(), null);
        }

        public static string TempFile(string ext)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
        }
    }
}
