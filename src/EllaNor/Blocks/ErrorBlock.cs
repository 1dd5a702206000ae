/*
 * Block subclass for BlockType.LogErrors that adds nothing to the base.
 */
using EllaNor.Busses;
using EllaNor.Objects;

namespace EllaNor.Blocks
{
    public class ErrorBlock : BaseBlock
    {
    }
}
