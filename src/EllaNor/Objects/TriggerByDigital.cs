/*
 * A condition on a numbered digital input channel, whose text names no bus.
 */
using System;
using RXD.Blocks;

namespace EllaNor.Objects
{
    public class TriggerByDigital : TriggerCondition
    {
        public byte PhysicalNumber { get; set; }
        public ConditionType Condition { get; set; }

        public TriggerByDigital()
        {
            // Setting Type to ByDigital makes GetConditionText use Raises and Falls instead of
            // Increases and Decreases.
            Type = TriggerType.ByDigital;
            Condition = ConditionType.INCREMENT;
        }

        public override string GetText()
        {
            return "Digital Channel " + PhysicalNumber.ToString() + " " + GetConditionText(Condition);
        }
    }
}
