/*
 * Holds sleep and wake-up options and converts them to and from the configuration of an RXD
 * binary. ToRXD turns the enabled sources into two parallel arrays, one of source types and one of
 * parameters at matching positions. FromRXD walks those arrays back into flags, times and
 * durations. Durations are kept in minutes here and stored in seconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EllaNor.Objects
{
    public class SleepWakeSettings
    {
        public bool WakeOnAlarm { get; set; }
        public bool WakeOnAlarmSchedule { get; set; }
        public bool WakeOnAlarmOnce { get; set; }
        public bool WakeOnAlarmAfterSleep { get; set; }
        public bool WakeOnCan0 { get; set; }
        public bool WakeOnCan1 { get; set; }
        public bool WakeOnMove { get; set; }

        public byte SleepMode { get; set; }

        public DateTime Alarm { get; set; }
        /// <summary>
        /// Minutes to sleep before the after-sleep alarm; ToRXD stores it multiplied by 60 and
        /// FromRXD divides by 60.
        /// </summary>
        public long SleepTime { get; set; }

        /// <summary>
        /// Kept in minutes and written as seconds by ToRXD.
        /// </summary>
        public ushort CANReceiveTimeOut { get; set; }

        /// <summary>
        /// Defaults are an alarm at the current local time, a CAN receive timeout of 2 minutes and
        /// a sleep time of 10 minutes.
        /// </summary>
        public SleepWakeSettings()
        {
            Alarm = DateTime.Now;
            CANReceiveTimeOut = 2;
            SleepTime = 10;
        }

        internal void ToRXD(RXD.Base.BinRXD rxd)
        {
            // Entries are appended in a fixed order (schedule, once, after-sleep, movement, CAN0,
            // CAN1), and each type gets exactly one parameter, so the two arrays stay aligned by
            // index.
            List<RXD.Blocks.WAKEUP_SOURCE> wakeupSourceTypes = new List<RXD.Blocks.WAKEUP_SOURCE>();
            List<uint> wakeupParams = new List<uint>();
            
            // The three alarm sources are written only when WakeOnAlarm is set, whatever their own
            // flags say.
            if (WakeOnAlarm)
            {
                if (WakeOnAlarmSchedule)
                {
                    wakeupSourceTypes.Add(RXD.Blocks.WAKEUP_SOURCE.ALARM_SCHEDULE);
                    // The alarm is written as seconds since 1970-01-01 with no time-zone
                    // conversion, so a local time is stored unchanged. FromRXD reads it back the
                    // same way.
                    wakeupParams.Add((uint)(Alarm - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds);
                }
                if (WakeOnAlarmOnce)
                {
                    wakeupSourceTypes.Add(RXD.Blocks.WAKEUP_SOURCE.ALARM_ONCE);
                    wakeupParams.Add((uint)(Alarm - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds);
                }
                if (WakeOnAlarmAfterSleep)
                {
                    wakeupSourceTypes.Add(RXD.Blocks.WAKEUP_SOURCE.ALARM_AFTER_SLEEP);
                    // The cast comes before the multiply, so the product is a uint: 10 minutes
                    // becomes 600 seconds.
                    wakeupParams.Add((uint)SleepTime * 60);
                }
            }
            if (WakeOnMove)
            {
                wakeupSourceTypes.Add(RXD.Blocks.WAKEUP_SOURCE.MOVEMENT);
                // Movement and CAN sources take a zero parameter, which keeps the two arrays
                // aligned.
                wakeupParams.Add(0);
            }
            
            if (WakeOnCan0)
            {
                wakeupSourceTypes.Add(RXD.Blocks.WAKEUP_SOURCE.CAN0);
                wakeupParams.Add(0);
            }
            if (WakeOnCan1)
            {
                wakeupSourceTypes.Add(RXD.Blocks.WAKEUP_SOURCE.CAN1);
                wakeupParams.Add(0);
            }

            rxd.Config[RXD.Blocks.BinConfig.BinProp.SleepMode] = (byte)SleepMode;
            rxd.Config[RXD.Blocks.BinConfig.BinProp.CANReceiveTimeout] = CANReceiveTimeOut * 60;  // min to sec
            rxd.Config[RXD.Blocks.BinConfig.BinProp.WakeUpSourceListSize] = wakeupSourceTypes.Count();
            rxd.Config[RXD.Blocks.BinConfig.BinProp.WakeupSourceType] = wakeupSourceTypes.ToArray();
            rxd.Config[RXD.Blocks.BinConfig.BinProp.WakeupParameter] = wakeupParams.ToArray();
        }

        internal void FromRXD(RXD.Base.BinRXD rxd)
        {
            SleepMode = (byte)rxd.Config[RXD.Blocks.BinConfig.BinProp.SleepMode];
            // Integer division drops leftover seconds, so a stored 150 reads back as 2 minutes.
            CANReceiveTimeOut  = (ushort)(rxd.Config[RXD.Blocks.BinConfig.BinProp.CANReceiveTimeout] / 60);
            int count = rxd.Config[RXD.Blocks.BinConfig.BinProp.WakeUpSourceListSize];
            List<RXD.Blocks.WAKEUP_SOURCE> wakeupSourceTypes = new List<RXD.Blocks.WAKEUP_SOURCE>();
            List<uint> wakeupParams = new List<uint>();

            foreach (var elem in rxd.Config[RXD.Blocks.BinConfig.BinProp.WakeupSourceType])
            {
                wakeupSourceTypes.Add(elem);
            }
            foreach (var elem in rxd.Config[RXD.Blocks.BinConfig.BinProp.WakeupParameter])
            {
                wakeupParams.Add(elem);
            }

            // Flags are only ever set to true here, so the object is expected to start with them
            // cleared. A parameter is used only when the parameter array reaches index i;
            // otherwise the current value stays.
            for (int i = 0; i < wakeupSourceTypes.Count; i++)
            {
                if (wakeupSourceTypes[i] == RXD.Blocks.WAKEUP_SOURCE.ALARM_AFTER_SLEEP)
                {
                    WakeOnAlarmAfterSleep = true;
                    if (wakeupParams.Count > i)
                    {
                        // Converts seconds back to minutes: 600 gives 10, and 630 also gives 10.
                        SleepTime = wakeupParams[i] / 60;
                    }
                }
                if (wakeupSourceTypes[i] == RXD.Blocks.WAKEUP_SOURCE.ALARM_ONCE)
                {
                    WakeOnAlarmOnce = true;
                    if (wakeupParams.Count > i)
                    {
                        // The seconds are read back as a clock time with no zone conversion,
                        // matching how ToRXD wrote them. If both alarm kinds are present, the
                        // later entry decides Alarm.
                        Alarm = DateTimeOffset.FromUnixTimeSeconds(wakeupParams[i]).DateTime;
                    }
                }
                if (wakeupSourceTypes[i] == RXD.Blocks.WAKEUP_SOURCE.ALARM_SCHEDULE)
                {
                    WakeOnAlarmSchedule = true;
                    if (wakeupParams.Count > i)
                    {
                        Alarm = DateTimeOffset.FromUnixTimeSeconds(wakeupParams[i]).DateTime;
                    }
                }
                if (wakeupSourceTypes[i] == RXD.Blocks.WAKEUP_SOURCE.CAN0)
                {
                    WakeOnCan0 = true;
                }
                if (wakeupSourceTypes[i] == RXD.Blocks.WAKEUP_SOURCE.CAN1)
                {
                    WakeOnCan1 = true;
                }
                if (wakeupSourceTypes[i] == RXD.Blocks.WAKEUP_SOURCE.MOVEMENT)
                {
                    WakeOnMove = true;
                }
            }

            // The overall alarm flag is derived from the three alarm sources, so it is true
            // exactly when at least one of them was found.
            WakeOnAlarm = WakeOnAlarmAfterSleep || WakeOnAlarmOnce || WakeOnAlarmSchedule;
        }
}
}
