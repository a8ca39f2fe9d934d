/*
 * Holds one shared chart proxy in a static field, null until assigned.
 */
namespace TeldaRex.Proxy
{
    public class SerializationIProxy
    {
        public static IChartProxy SerializationProxy = null;
    }
}
