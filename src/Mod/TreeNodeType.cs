/*
 * Tags a tree node as either a table, numbered one, or a curve, numbered two.
 */
namespace TeldaRex.Mod
{
    public enum TreeNodeType
    {
        Table = 1,
        Curve = 2
    }
}
