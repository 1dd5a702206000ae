/*
 * A flat data holder that pairs a trigger name and a serialized file name with a CAN ID, a
 * parameter name and a TriggerType.
 */
using System;

namespace EllaNor.Objects
{
    public class SerializedTrigger
    {
        public string Name { get; set; }

        public string FileNameSerialized { get; set; }
        public uint CanID { get; set; }
        public string ParamName { get; set; }
        public TriggerType Type { get; set; }

        public SerializedTrigger()
        {

        }
    }
}
