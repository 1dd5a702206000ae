/*
 * Empty block subclass that BaseBlock maps from BlockType.Flexray.
 */
using EllaNor.Busses;

namespace EllaNor.Blocks
{
    public class FlexrayBlock:BaseBlock
    {
        
    }
}
