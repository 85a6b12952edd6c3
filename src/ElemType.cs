/*
 * Kinds of element the add-in places numbers for, here grids only.
 */
namespace ShowGridNumber
{
    public enum ElemType
    {
        Grid
    }
}
