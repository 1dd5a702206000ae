/*
 * SnapshotFile groups named snapshots with a sampling rate and an upload rate, defaulting to 10
 * and 60. Each Snapshot pairs a source CAN byte with one item description.
 */
using FennoRel;
using FennoRel.FileObjects;
using System.Collections.Generic;

namespace EllaNor.Objects
{
    public class SnapshotFile
    {
        public string FileName { get; set; } = "Snapshot";
        public List<Snapshot> Snapshots { get; set; } = new List<Snapshot>();
        public uint SamplingRate { get; set; } = 10u;
        public uint UploadRate { get; set; } = 60u;
    }

    public class Snapshot
    {
        public byte SourceCan {get;set;}
        public BasicItemInfo Item { get; set; }

        public void ToRxd(RXD.Base.BinRXD rxd)
        {
        }
    }
}
