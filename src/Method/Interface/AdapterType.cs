/*
 * Names the adapter kinds, with Unknow as the default zero value, followed by assembler, divider,
 * filter and transform.
 */
namespace TeldaRex.Method.Interface
{
    public enum AdapterType
    {
        Unknow,

        Assembler,
        Divider,
        Filter,
        Transform,
    }
}
