/*
 * Rebuilds parts of a Project from a parsed binary configuration: DAQ snapshot files, LIN
 * messages, the LIN schedule table and interface, and FTP and mobile settings. Each reader filters
 * the rxd entries by block type, converts the matches into project objects and registers blocks on
 * the first bus of the matching kind. ReadLINMessages and ReadLINInterface create a LinBus if none
 * exists, but ReadLINTables does not, so the LINMaster block is added only if a LinBus is already
 * present. The FTP and mobile readers also update the global lists and save them.
 */
using EllaNor.Busses;
using FennoRel.FileObjects;
using RXD.Base;
using RXD.Blocks;
using System;
using System.Linq;
using System.Xml.Serialization;

namespace EllaNor.Objects
{
    public partial class Project
    {
        private void ReadSnapshots(BinRXD rxd)
        {
            // Any exception is swallowed. This includes a null cast when a referenced UID points
            // to a missing or different block. Files and snapshots added before the failure remain
            // in Snapshots.
            try
            {
                foreach (var sn in rxd.Where(x => x.Value.BinType == BlockType.DAQFILE))
                {
                    var fs = sn.Value as BinDaqFile;
                    var file = new SnapshotFile();
                    // The file is added before its fields are filled, so a failure further down
                    // leaves a partly filled entry in the list.
                    Snapshots.Add(file);
                    file.FileName = fs[BinDaqFile.BinProp.Name];
                    var daq = rxd[fs[BinDaqFile.BinProp.InputUID]] as BinDAQ;
                    file.SamplingRate = daq[BinDAQ.BinProp.SamplingRate];
                    file.UploadRate = ((fs[BinDaqFile.BinProp.UploadRate] / 1000));
                    // Every DAQITEM block is scanned for each DAQ file. Items whose DAQID equals
                    // the file's InputUID belong to that file. Only items whose input is a CAN
                    // signal produce a snapshot; all other items are ignored.
                    foreach (var sg in rxd.Where(x => x.Value.BinType == BlockType.DAQITEM))
                    {
                        var item = sg.Value as BinDAQItem;
                        if (item[BinDAQItem.BinProp.DAQID] == fs[BinDaqFile.BinProp.InputUID])
                        {
                            if (rxd[item[BinDAQItem.BinProp.InputUID]] is BinCanSignal)
                            {
                                var signal = rxd[item[BinDAQItem.BinProp.InputUID]] as BinCanSignal;
                                // The chain runs from signal to message to interface, each step a
                                // UID lookup. The interface supplies the physical CAN number that
                                // becomes SourceCan.
                                var msg = rxd[signal[BinCanSignal.BinProp.MessageUID]] as BinCanMessage;
                                var inter = rxd[msg[BinCanMessage.BinProp.InterfaceUID]] as BinCanInterface;
                                var snap = new Snapshot();
                                snap.SourceCan = inter[BinCanInterface.BinProp.PhysicalNumber];
                                var ms = new DbcMessage();
                                ms.FromRxd(msg);
                                var s = new DbcItem();
                                s.FromRxd(signal);
                                s.IsSnapshot = true;
                                // The signal takes the rebuilt message as its parent and the
                                // message's CAN ID as its identifier.
                                s.Parent = ms;
                                s.Ident = ms.CANID;
                                snap.Item = s;
                                file.Snapshots.Add(snap);
                            }
                        }
                    }
                }
                if (Snapshots.Count > 0)
                {
                    // A single DAQ block is added to the first CustomBus, however many snapshot
                    // files were read. If there is no CustomBus, can1 is null and the resulting
                    // exception is caught by the outer handler.
                    var can1 = Busses.OfType<CustomBus>().FirstOrDefault();
                    can1.AddBlock(EllaNor.Blocks.BlockType.DAQ);
                }
            }
            catch (Exception)
            {

            }
        }

        private void ReadLINMessages(BinRXD rxd)
        {
            var lin = Busses.OfType<LinBus>().FirstOrDefault();
            if (lin == null)
            {
                lin = new LinBus();
                Busses.Add(lin);
            }

            foreach (var msg in rxd.Where(x => x.Value.BinType == BlockType.LINMessage))
            {
                var bin = msg.Value as BinLinMessage;
                // Position 0 marks a message outside the schedule table. These become plain bus
                // messages, while positive positions are handled by ReadLINTables.
                if (bin[BinLinMessage.BinProp.ScheduleTablePosition] == 0)
                {
                    var m = new LinMessage();
                    m.FromRXD(bin);
                    if (m.IdentStart == 0 && m.IdentEnd == 64) //Scheduler set up to forward ALL FRAMES
                    {
                        // The LogAll flag makes sure the LINLogAll block is added once, even when
                        // several messages cover the full range.
                        if (lin.LogAll == false)
                        {
                            lin.AddBlock(EllaNor.Blocks.BlockType.LINLogAll);
                            lin.LogAll = true;
                        }
                    }
                    else
                    {
                        // A message whose ident range matches an existing one exactly is skipped,
                        // so the first message read for each range is kept.
                        var i = lin.Messages.Where(x => x.IdentStart == m.IdentStart && x.IdentEnd == m.IdentEnd).FirstOrDefault();
                        if (i == null)
                        {
                            lin.Messages.Add(m);
                        }
                    }
                }
            }

        }

        private void ReadLINTables(BinRXD rxd)
        {
            LinTable = new LdfTable();
            LinTable.Name = "Table1";
            // Sorting by schedule position adds slots in schedule order. For example, positions 3,
            // 1, 2 become slots in the order 1, 2, 3. Entries at position 0 sort first and are
            // then skipped by the check below.
            foreach (var msg in rxd.Where(x => x.Value.BinType == BlockType.LINMessage).OrderBy(x => (x.Value as BinLinMessage)[BinLinMessage.BinProp.ScheduleTablePosition]))
            {
                var bin = msg.Value as BinLinMessage;
                if (bin[BinLinMessage.BinProp.ScheduleTablePosition] > 0)
                {
                    var m = new LinMessage();
                    m.FromRXD(bin);
                    var slot = new LdfSlot();
                    slot.Frame = bin[BinLinMessage.BinProp.Name];
                    slot.FrameID = bin[BinLinMessage.BinProp.MessageIdentStart];
                    slot.Delay = bin[BinLinMessage.BinProp.Delay];
                    slot.DLC = bin[BinLinMessage.BinProp.DLC];
                    LinTable.Slots.Add(slot);
                }
            }
            // When no slot was added, LinTable is reset to null, so a non-null table always comes
            // with the LINMaster block when a LinBus exists.
            if (LinTable.SlotCount == 0)
            {
                this.LinTable = null;
            }
            else
            {
                var lin = Busses.OfType<LinBus>().FirstOrDefault();
                if (lin != null)
                {
                    lin.AddBlock(EllaNor.Blocks.BlockType.LINMaster);
                }
            }
        }

        private void ReadLINInterface(BinRXD rxd)
        {
            var lin = Busses.OfType<LinBus>().FirstOrDefault();
            if (lin == null)
            {
                lin = new LinBus();
                Busses.Add(lin);
            }
            // Each LINInterface block is applied in turn to the same bus object.
            foreach (var msg in rxd.Where(x => x.Value.BinType == BlockType.LINInterface))
            {
                var bin = msg.Value as BinLinInterface;
                lin.FromRXD(bin);
            }
        }

        private void ReadFTPSettings(BinRXD rxd)
        {
            // Without an FTP config block, the logger's FTP fields are left as they were.
            if (rxd.ConfigFTP != null)
            {
                Logger.UseFtp = true;
                Logger.FtpSettings = new FTP();
                Logger.FtpSettings.FromRXD(rxd.ConfigFTP);
                Globals.MainProject.Logger.FtpSettings = Logger.FtpSettings;
                // Matching is by Label only. When a global entry with the same label exists, it is
                // neither replaced nor saved again.
                if (!Globals.FTPs.Any(x => x.Label == Logger.FtpSettings.Label))
                {
                    Globals.FTPs.Add(Logger.FtpSettings);
                    Globals.SaveFtpList();
                }
            }
        }

        /// <summary>
        /// Returns the template followed by the lowest free positive number. For example, with
        /// "Mobile Config 1" and "Mobile Config 2" taken, the result is "Mobile Config 3".
        /// </summary>
        private string GenerateNewMobileSettingsName(string templateName)
        {
            bool notFound = true;
            int idx = 1;
            while (notFound)
            {
                if (Globals.Mobiles.Any(x => x.Label == $"{templateName} {idx}"))
                {
                    idx++;
                }
                else
                {
                    notFound = false;
                }
            }
            return $"{templateName} {idx}";

        }

        private void ReadMobileSettings(BinRXD rxd)
        {
            if (rxd.ConfigMobile != null)
            {
                Logger.MobileSettings = new Mobile();
                Logger.MobileSettings.FromRXD(rxd.ConfigMobile);
                // The NTP server comes from the main config block, not from the mobile block.
                Logger.MobileSettings.NtpServer = rxd.Config[BinConfig.BinProp.NTPServer];
                Globals.MainProject.Logger.MobileSettings = Logger.MobileSettings;
                Globals.MainProject.Logger.UseMobile = true;
                for (int i = 0; i < Globals.Mobiles.Count; i++)
                {
                    // When an existing entry compares equal, it is swapped for the new settings
                    // but keeps its old label. The list is then saved and the method returns
                    // without appending.
                    if (Globals.Mobiles[i] == Logger.MobileSettings)
                    {
                        var l = Globals.Mobiles[i].Label;
                        Globals.Mobiles[i] = Logger.MobileSettings;
                        Globals.Mobiles[i].Label = l;
                        Globals.SaveMobileList();
                        return;
                    }
                }


                // Otherwise a label clash triggers a new numbered name built from the APN, or from
                // "Mobile Config" when the APN is empty. The settings are then appended and saved.
                if (Globals.Mobiles.Any(x => x.Label == Logger.MobileSettings.Label))
                {
                    var temp = Logger.MobileSettings.APN;
                    if (temp == string.Empty)
                    {
                        temp = "Mobile Config";
                    }
                    Logger.MobileSettings.Label = GenerateNewMobileSettingsName(temp);
                }
                Globals.Mobiles.Add(Logger.MobileSettings);
                Globals.SaveMobileList();
            }
        }
    }
}
