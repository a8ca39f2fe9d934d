/*
 * Declares a class whose only member is a default constructor.
 */
namespace TeldaRex.Class
{
    public class EnumDefine
    {
        public EnumDefine()
        {
        }
    }
}
