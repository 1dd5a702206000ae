/*
 * A condition that fires when a CAN message with a given ID is transmitted on the condition's bus.
 */
using FennoRel.FileObjects;
using System;

namespace EllaNor.Objects
{
	public class TriggerByCANId : TriggerCondition
	{
		public uint CANId { get; set; }
		/// <summary>
		/// The text form adds 0x and uses at least two uppercase hex digits, so ID 5 reads 0x05 and
		/// 0x1A3 reads 0x1A3.
		/// </summary>
		public string CANIdHex
        {
			get { return "0x" + CANId.ToString("X2"); }
			set { CANId = Globals.HexToIntDef(value, 0); }
        }
		public DbcMessage DbcMessage { get; set; }

		public TriggerByCANId()
		{
			Type = TriggerType.ByCANId;
		}
		public override string GetText()
		{
			return "message with ID " + "0x" + CANId.ToString("X2") + " is transmitted on " + Bus.Name;
		}
	}
}
