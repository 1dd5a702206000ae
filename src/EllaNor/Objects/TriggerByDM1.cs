/*
 * A condition on a DM1 counter on the condition's bus, optionally limited to one source address.
 */
using RXD.Blocks;
using System;

namespace EllaNor.Objects
{
	public class TriggerByDM1 : TriggerCondition
	{
		public byte SourceAddress { get; set; }
		public ConditionType Condition { get; set; }
		public byte DMType { get; set; }

		public TriggerByDM1()
        {
			Type = TriggerType.ByDM1;
			// 0xFF is the default, and GetText leaves the SA out of the text only for this value.
			SourceAddress = 0xFF;
			Condition = ConditionType.INCREMENT;
			DMType = 1;
		}
		public override string GetText()
		{
            // Both branches read Bus.Name, so Bus must be set before this is called.
            if (SourceAddress == 0xFF)
				return "DM1 Count " + GetConditionText(Condition) + " on " + Bus.Name;
			else
				return " DM1 Counter with SA=0x" + SourceAddress.ToString("X2") + " " + GetConditionText(Condition) + " on " + Bus.Name;
		}
	}
}
