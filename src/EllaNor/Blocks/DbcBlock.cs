/*
 * Block subclass that marks itself as a DBC block captioned "DBC" and creates the DBC object whose
 * messages CANBus.IsEmpty inspects.
 */
using System;
using EllaNor.Busses;
using EllaNor.Objects;
using FennoRel.FileObjects;

namespace EllaNor.Blocks
{
    public class DbcBlock:BaseBlock
    {
        public DBC Dbc { get; set; }
        public DbcBlock()
        {
            this.Type = BlockType.Dbc;
            this.Caption = "DBC";
            Dbc = new DBC();
        }
    }
}
