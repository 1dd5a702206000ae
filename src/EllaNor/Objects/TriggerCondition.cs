/*
 * The base of the trigger conditions: it holds the bus and the TriggerType that subclass
 * constructors set, and turns a ConditionType into the text that subclasses join into a readable
 * sentence in GetText.
 */
using System;
using EllaNor.Busses;
using RXD.Blocks;

namespace EllaNor.Objects
{
    public abstract class TriggerCondition
    {
        public Bus Bus { get; set; }
        public TriggerType Type { get; set; }
        public abstract string GetText();
        /// <summary>
        /// Comparison operators come with a space on each side so callers can join them directly.
        /// INCREMENT and DECREMENT read Raises or Falls for digital conditions and Increases or
        /// Decreases otherwise, and unknown values give a single space.
        /// </summary>
        public string GetConditionText(ConditionType condition)
        {
            switch (condition)
            {
                case ConditionType.EQUAL: return " = ";
                case ConditionType.GREATER: return " > ";
                case ConditionType.LESS: return " < ";
                case ConditionType.NOT_EQUAL: return " <> ";
                case ConditionType.EQUAL_GREATER: return " >= ";
                case ConditionType.EQUAL_LESS: return " <= ";
                case ConditionType.INCREMENT: return Type == TriggerType.ByDigital ? "Raises" : " Increases ";
                case ConditionType.DECREMENT: return Type == TriggerType.ByDigital ? "Falls" : " Decreases ";
                case ConditionType.CHANGE: return " Changes ";
                case ConditionType.SAME: return " Stays the same ";
                default: return " ";
            }
        }
    }
}
