/*
 * Turns a gfProject into one binary configuration image and a readable text log of the same
 * content. BuildBIN first resets the project's write state and lets MakeHeader write the header.
 * It then asks each node in a fixed order to fill the shared buffer and appends each filled block
 * to Data: the SD and USB interfaces, each other bus with its messages and signals, the SD or USB
 * messages fed by those messages, error-log nodes, and CAN-ID triggers. Every node gets the same
 * FileStream before its MakeBinBlock runs, so all its text lands in one .txt file whose GUID name
 * matches the .bin.
 */
using EllaNor;
using EllaNor.Objects;
using FennoRel.Generic;
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace EllaNor.xmlObjects
{
    public class BinaryBuild {
        const int VERSION_CONFIG = 2;
        gfProject FProject;
        public FileStream FileStream;

        /// <summary>
        /// Resets the project's binUID to 1 and calls InitWrite on the SD and USB nodes; BuildBIN
        /// runs it before any block is produced.
        /// </summary>
        void UpdateBinTotalObjectCount() {
            FProject.binUID = 1;

            FProject.SD.InitWrite();
            FProject.USB.InitWrite();
        }


        /// <summary>
        /// Sums the first DataSize bytes into one byte, which wraps modulo 256 in the default
        /// unchecked context. For bytes 200 and 100 the checksum is 44.
        /// </summary>
        void MakeCRC(byte[] Data, int DataSize, out byte Checksum) {
            Checksum = 0;
            for (int i = 0; i < DataSize; i++)
                Checksum += Data[i];
        }

        /// <summary>
        /// Appends buff to the end of Data by growing Data; an empty buff leaves Data as it is.
        /// Because the bytes are copied, the caller can reuse its shared buffer afterwards.
        /// </summary>
        void CopyData(byte[] buff, ref byte[] Data) {
            int Size = 0;
            Size = Data.Length;
            if (buff.Length == 0)
                return;
            Array.Resize(ref Data, Data.Length + buff.Length);
            Array.Copy(buff, 0, Data, Size, buff.Length);
        }


        /// <summary>
        /// Writes P1, then the project name at one byte per character, then P3 into Data. It stores
        /// a byte checksum of those P1.Size bytes in Data's last byte and returns the new GUID,
        /// which BuildBIN uses to name both output files. The checksum covers exactly the header
        /// only when Data is empty on entry, as it is in BuildBIN.
        /// </summary>
        Guid MakeHeader(ref byte[] Data)
        {
            ushort Size = (ushort)Marshal.SizeOf(typeof(binConfig_P1));
            ushort ProjNameSize = (ushort)FProject.ProjName.Length;
            ushort Size2 = (ushort)Marshal.SizeOf(typeof(binConfig_P3));
            byte[] buff;
            binConfig_P1 P1 = new binConfig_P1();
            binConfig_P3 P3 = new binConfig_P3();

            // P1.Size is the full header length: the P1 struct, the name bytes and the P3 struct.
            P1.ID = 1; P1.Version = VERSION_CONFIG; P1.Size = (ushort)(Size + ProjNameSize + Size2);
            P1.GUID = Guid.NewGuid();
            P1.InterfaceCount = (ushort)FProject.BusCount;
            P1.NameSize = (byte)FProject.ProjName.Length;
            //Convert to byte array and write to file
            buff = new byte[Size];

            using (PinObj pin = new PinObj(buff))
            {
                Marshal.StructureToPtr(P1, pin, false);
            }
            CopyData(buff, ref Data);
            buff = new byte[ProjNameSize];
            for (int i = 0; i < ProjNameSize; i++)
                buff[i] = (byte)FProject.ProjName[i];
            CopyData(buff, ref Data);
            P3.TimeStampSize = 4; P3.TimeStampPrecision = 10;
            P3.CRC = 0;
            buff = new byte[Size2];
            using (PinObj pin = new PinObj(buff))
            {
                Marshal.StructureToPtr(P3, pin, false);
            }
            CopyData(buff, ref Data);

            MakeCRC(Data, P1.Size, out P3.CRC);
            Data[Data.Length - 1] = P3.CRC;
            return P1.GUID;
        }
        #region public methods

        public BinaryBuild(gfProject Project) {
            FProject = Project;
        }


        /// <summary>
        /// Returns true whenever it completes; failures surface as exceptions from the file or node
        /// calls. A MakeBinBlock call that returns false adds nothing, because only a true result
        /// leads to CopyData.
        /// </summary>
        public bool BuildBIN(out byte[] Data, out string BinFile) {
            UpdateBinTotalObjectCount();

            Data = new byte[0];
            BinFile = "";
            byte[] buff = new byte[0];
            int Size = 0;
            Guid guidHeader = MakeHeader(ref Data);
            // The Log folder is resolved against the current working directory.
            string Lpath = Directory.GetCurrentDirectory() + "\\Log\\";
            if (!Directory.Exists(Lpath))
                Directory.CreateDirectory(Lpath);

            String[] files = Directory.GetFiles(Lpath);

            for (int i = 0; i < files.Length; i++)
            {
                DateTime fileLastModified = File.GetLastWriteTime(files[i]);
                TimeSpan age = DateTime.Now - fileLastModified;

                // TimeSpan.Days counts whole days, so a file 21 days and 23 hours old is kept and
                // one 22 days old is deleted.
                if (age.Days > 21 == true)
                {
                    File.Delete(files[i]);
                }
            }

            BinFile = Lpath + "{" + guidHeader.ToString() + "}.bin";
            FileStream = File.Create(Lpath + "{" + guidHeader.ToString() + "}.txt");
            if (FProject.isNotEmpty)
            {
                // Both interface buses are looked up unconditionally, but _SDBus is used only in
                // Logger mode and _USBBus only in PassThru mode.
                gfBus _SDBus = FProject.BusByTypeAndIdx(BusType.SDCARD, 0);
                if (FProject.ProjectMode.Contains(ProjType.Logger))
                {
                    FProject.SD.FileStream = FileStream;
                    if (FProject.SD.MakeBinBlock(ref buff, ref Size))
                        CopyData(buff, ref Data);
                }
                gfBus _USBBus = FProject.BusByTypeAndIdx(BusType.USB, 0);
                if (FProject.ProjectMode.Contains(ProjType.PassThru))
                {
                    FProject.USB.FileStream = FileStream;
                    if (FProject.USB.MakeBinBlock(ref buff, ref Size))
                        CopyData(buff, ref Data);
                }
                for (int i = 0; i < FProject.BusCount; i++)
                {
                    gfBus bus = FProject.Bus(i);
                    // The SD and USB buses were written above, so this loop handles only the
                    // remaining buses. A bus block is emitted here only when the bus has messages.
                    if ((bus.BusType != BusType.SDCARD) && (bus.BusType != BusType.USB))
                    {
                        bus.FileStream = FileStream;
                        if ((bus.MessageCount > 0) && bus.MakeBinBlock(ref buff, ref Size))
                            CopyData(buff, ref Data);

                        for (int j = 0; j < bus.MessageCount; j++)
                        {
                            gfMessage msg = bus.Message(j);
                            msg.FileStream = FileStream;
                            if (msg.MakeBinBlock(ref buff, ref Size))
                                CopyData(buff, ref Data);
                            for (int k = 0; k < msg.SignalCount; k++)
                            {
                                gfSignal signal = msg.Signal(k);
                                signal.FileStream = FileStream;
                                if (signal.MakeBinBlock(ref buff, ref Size))
                                    CopyData(buff, ref Data);
                            }

                            if (FProject.ProjectMode.Contains(ProjType.Logger))
                            {
                                // The SD message fed by this input message takes over its
                                // identifier range before its own block and its signals are
                                // written.
                                gfCommonMessage sdmsg = _SDBus.MessageByInputMessageID(msg.UID);
                                if (sdmsg != null)
                                {
                                    sdmsg.IdentStart = msg.IdentStart;
                                    sdmsg.IdentEnd = msg.IdentEnd;

                                    sdmsg.FileStream = FileStream;
                                    if (sdmsg.MakeBinBlock(ref buff, ref Size))
                                        CopyData(buff, ref Data);
                                    for (int k = 0; k < sdmsg.SignalCount; k++)
                                    {
                                        gfSignal signal = sdmsg.Signal(k);
                                        signal.FileStream = FileStream;
                                        if (signal.MakeBinBlock(ref buff, ref Size))
                                            CopyData(buff, ref Data);
                                    }
                                }
                            }

                            if (FProject.ProjectMode.Contains(ProjType.PassThru))
                            {
                                gfCommonMessage usbmsg = _USBBus.MessageByInputMessageID(msg.UID);
                                if (usbmsg != null)
                                {
                                    usbmsg.IdentStart = msg.IdentStart;
                                    usbmsg.IdentEnd = msg.IdentEnd;

                                    usbmsg.FileStream = FileStream;
                                    if (usbmsg.MakeBinBlock(ref buff, ref Size))
                                        CopyData(buff, ref Data);
                                }
                            }
                        }

                        if (bus.LogErr)
                        {
                            if (bus.MakeBinBlock(ref buff, ref Size))
                                CopyData(buff, ref Data);
                            bus.LogErrors.FileStream = FileStream;
                            if (bus.LogErrors.MakeBinBlock(ref buff, ref Size))
                                CopyData(buff, ref Data);

                            // The cast to gfSDMessage throws if the found message is of another
                            // type; a null lookup result stays null and is skipped.
                            gfSDMessage sdmess = (gfSDMessage)_SDBus.MessageByInputMessageID(bus.LogErrors.UID);
                            if (sdmess != null)
                            {
                                sdmess.FileStream = FileStream;
                                if (sdmess.MakeBinBlock(ref buff, ref Size))
                                    CopyData(buff, ref Data);
                            }
                        }
                    }
                }

                for (int i = 0; i < FProject.TriggerList.Count; i++)
                {
                    gfTrigger trigger = FProject.TriggerList[i];
                    trigger.FileStream = FileStream;
                    // The type test comes first, so triggers of other types never run MakeBinBlock
                    // and write neither binary nor text.
                    if ((trigger.Type == TriggerType.ByCANId) && trigger.MakeBinBlock(ref buff, ref Size))
                        CopyData(buff, ref Data);
                }
            }
            // The text log is closed before the binary file is written; WriteAllBytes replaces any
            // file already at BinFile.
            FileStream.Close();
            File.WriteAllBytes(BinFile, Data);
            return true;
        }
        #endregion
    }
}
