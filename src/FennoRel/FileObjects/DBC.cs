using System.Collections.Generic;
using System.Linq;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// A CAN signal database (DBC file) in the library.
    /// </summary>
    public class DBC : SignalDatabaseFile
    {
        public List<DbcMessage> Messages { get; set; } = new List<DbcMessage>();

        /// <summary>
        /// Links every signal of every message to CAN bus channel ch, one ReferenceDbcChannel per
        /// signal (messages without signals give none). Signals already linked to that channel
        /// are not added again.
        /// </summary>
        public void AddToReferenceCollection(ReferenceCollection collection, byte ch)
        {
            foreach (var msg in Messages)
            {
                foreach (var item in msg.Items)
                {
                    bool present = collection.OfType<ReferenceDbcChannel>().Any(r =>
                        r.BusChannelIndex == ch &&
                        r.FileName == FileNameSerialized &&
                        r.MessageID == msg.FullID &&
                        r.SignalName == item.Name);
                    if (present)
                        continue;
                    collection.Add(new ReferenceDbcChannel()
                    {
                        BusChannelIndex = ch,
                        FileName = FileNameSerialized,
                        MessageID = msg.FullID,
                        SignalName = item.Name
                    });
                }
            }
        }
    }
}
