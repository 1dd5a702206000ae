/*
 * Base type for blocks that hang off a bus. Each block keeps its type, a caption and its owning
 * bus, and a static lookup maps a block type to the class to create.
 */
using System;
using EllaNor.Busses;
using EllaNor.Objects;
using FennoRel.FileObjects;

namespace EllaNor.Blocks
{
    public class BaseBlock
    {
        public BlockType Type { get; set; }
        public string Caption { get; set; }
        public Bus ParentBus;
        public BaseBlock()
        {

        }
        /// <summary>
        /// Maps a block type to the subclass that Bus.AddBlock creates through Activator. Any type
        /// not listed here, such as Gyro or DAQ, falls back to BaseBlock itself.
        /// </summary>
        public static Type GetBlockClassType(BlockType blockType)
        {
            switch (blockType)
            {
                case BlockType.LogAll:
                    return typeof(LogAllBlock);
                case BlockType.Dbc:
                    return typeof(DbcBlock);
                case BlockType.Flexray:
                    return typeof(FlexrayBlock);
                case BlockType.LogErrors:
                    return typeof(ErrorBlock);
                case BlockType.Filter:
                    return typeof(FilterBlock);
                default:
                    return typeof(BaseBlock);
            }
        }
    }
}
