/*
 * Bus that carries only a LogAll flag and returns an empty caption.
 */
using RXD.Blocks;
using EllaNor.Blocks;

namespace EllaNor.Busses
{
    public class PartitionBus:Bus
    {
        public bool LogAll { get; set; }

        public override string GetCaption()
        {
            return "";
        }
    }
}
