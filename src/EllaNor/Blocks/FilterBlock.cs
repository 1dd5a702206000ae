/*
 * Empty block subclass that BaseBlock maps from BlockType.Filter.
 */
namespace EllaNor.Blocks
{
    public class FilterBlock:BaseBlock
    {
    }
}
