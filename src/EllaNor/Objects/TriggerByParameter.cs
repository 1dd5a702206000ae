/*
 * A condition that compares an untyped parameter with a fixed numeric Value.
 */
using RXD.Blocks;
using System;

namespace EllaNor.Objects
{
	public class TriggerByParameter : TriggerCondition
	{
		public object Parameter { get; set; }
		public object Parent { get; set; }
		public ParameterType ParamType { get; set; }
		public ConditionType Condition { get; set; }
		public double Value { get; set; }
		public TriggerByParameter()
		{
			Type = TriggerType.ByParameter;
			
		}
		public override string GetText()
		{
			string condition = GetConditionText(Condition);
			string value = Value.ToString();
			// A null Parameter gives empty text; otherwise Speed, GREATER and 50 give "Speed >
			// 50", with Value formatted in the current culture.
			return Parameter != null ? Parameter.ToString() + condition + value : "";
		}
	}
}
