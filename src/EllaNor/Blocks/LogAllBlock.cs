/*
 * Empty block subclass that BaseBlock maps from BlockType.LogAll.
 */
using EllaNor.Busses;

namespace EllaNor.Blocks
{
    public class LogAllBlock:BaseBlock
    {
    }
}
