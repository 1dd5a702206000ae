/*
 * Groups the settings of one logging trigger: log and pre-trigger times, the target file, the
 * action, the firing TriggerCondition and an LED.
 */
using System;
using RXD.Base;
using RXD.Blocks;
using EllaNor.Busses;

namespace EllaNor.Objects
{
	public class Trigger
	{
		public bool Active { get; set; }
		public string Name { get; set; }
		public uint LogTime { get; set; }
		public uint PreTrigger { get; set; }
		public bool LogTimeAfterLastEvent { get; set; }
		public string FileName { get; set; }
		public string FileNameSerialized { get; set; }
		public string Description { get; set; }
		public uint DoNotActivateTimeout { get; set; }
		public TriggerAction Action { get; set; }
		public TriggerCondition Condition { get; set; }
		public LED Led { get; set; }
		public bool CreateNewFile { get; set; }

		public Trigger()
		{
			// Led is created here so it is not null on a new Trigger, while Action and Condition
			// start as null.
			Led = new LED();
		}
	}
}
