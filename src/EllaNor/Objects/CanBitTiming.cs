/*
 * Searches CAN bit-timing settings for a target bit rate at a given clock frequency. Setting
 * BitRate runs CalcBitTimingParams, which tries each bit length from NBT0 to 25 time quanta with a
 * rounded prescaler and keeps segment splits that pass the range checks in FBitTimingList.
 * BitRateCurrent then reduces those to BitTimingList with one entry per sample point, and distinct
 * rate errors go to BitRateErrList. ClockFreq, SyncSeg and HasCanFD are read during that run, so
 * they must be set before BitRate.
 */
using System;
using System.Collections.Generic;
using static EllaNor.Parser.XMLBase;

namespace EllaNor.Objects
{
    public class CANBitTiming
    {
        ///<summary>
        /// Partial information on the Bit Timing.
        ///</summary>
        private List<OneBitTiming> FBitTimingList = new List<OneBitTiming>();

        /// <summary>
        /// These are inputs to CalcBitTimingParams, and changing them has no effect until BitRate
        /// is assigned again.
        /// </summary>
        public short SyncSeg = 1;
        public ulong ClockFreq = 40_000_000;
        public List<OneBitTiming> BitTimingList = new List<OneBitTiming>();
        public List<BitRateErr> BitRateErrList = new List<BitRateErr>();

        /// <summary>
        /// Returns the smaller phase segment capped at 4; for example, (6, 2) gives 2 and (7, 6)
        /// gives 4. A split is kept only when its SJW equals this value.
        /// </summary>
        private byte Min(short phaseSeg1, short phaseSeg2)
        {
            byte tmp = (byte)Math.Min(phaseSeg1, phaseSeg2);
            return Math.Min((byte)4, tmp);
        }

        /// <summary>
        /// CSP is compared as text with ordinal rules. Every stored CSP lies in [50, 90) and has
        /// two integer digits, so 62.5 still sorts before 75.
        /// </summary>
        private void Sort()
        {
            int SortComparer(OneBitTiming oneBitTiming1, OneBitTiming oneBitTiming2)
            {
                return string.Compare(Convert.ToString(oneBitTiming1.CSP), Convert.ToString(oneBitTiming2.CSP), StringComparison.Ordinal);
            }

            BitTimingList.Sort(SortComparer);
        }

        private void SortBitRateErr()
        {
            int SortComparer(BitRateErr bitRateErr1, BitRateErr bitRateErr2)
            {
                return string.Compare(Convert.ToString(bitRateErr1.BRD), Convert.ToString(bitRateErr2.BRD), StringComparison.Ordinal);
            }

            BitRateErrList.Sort(SortComparer);
        }

        private bool IsException(ref OneBitTiming oneBitTiming, bool isCANFD)
        {
            bool Result = false;
            return Result;
        }

        #region properties

        /// <summary>
        /// Assigning BitRate rebuilds all three lists, even when the value is unchanged.
        /// </summary>
        public ulong BitRate
        {
            get
            {
                return FBitRate;
            }

            set
            {
                FBitRate = value;
                CalcBitTimingParams();
            }
        }

        private ulong FBitRate;
        public bool HasCanFD;

        /// <summary>
        /// Fills SP only while it is 0, taking the CSP of a BitTimingList entry with equal TSeg1
        /// and TSeg2. If several entries match, the last one wins; with no match, SP stays 0. With
        /// HasCanFD the list holds rescaled segments.
        /// </summary>
        public void SetSamplingPoint(ref OneBitTimingProp oneBitTimingProp)
        {
            if (oneBitTimingProp.SP != 0f)
            {
                return;
            }

            for (int i = 0; i < BitTimingList.Count; i++)
            {
                if ((BitTimingList[i].Tseg1 == oneBitTimingProp.TSeg1) && (BitTimingList[i].Tseg2 == oneBitTimingProp.TSeg2))
                {
                    oneBitTimingProp.SP = BitTimingList[i].CSP;
                }
            }
        }

        /// <summary>
        /// Keeps candidates whose integer rate BRi is at least 99% of value. The test is one-sided:
        /// for 500000, a BRi of 496000 (0.992) or 520000 passes, but 490000 (0.98) fails. Because
        /// the scan runs backward, the last-added candidate is kept for each CSP.
        /// </summary>
        public ulong BitRateCurrent
        {
            set
            {
                BitTimingList.Clear();
                OneBitTiming oneBitTiming;

                for (int i = FBitTimingList.Count - 1; i >= 0; --i)
                {
                    oneBitTiming = FBitTimingList[i];
                    if ((oneBitTiming.BRi / (double)value) >= 0.99)
                    {
                        if (!IsException(ref oneBitTiming, isCANFD))
                        {
                            // isUnique becomes true when a kept entry already has this CSP, and
                            // only candidates with a new CSP are added.
                            bool isUnique = false;
                            for (int j = 0; j < BitTimingList.Count; j++)
                            {
                                if (BitTimingList[j].CSP == oneBitTiming.CSP)
                                {
                                    isUnique = true;
                                }
                            }

                            // SJWmax becomes the largest SJW among all candidates that share this
                            // CSP, and at least the candidate's own SJW; for example, SJW 1 and 2
                            // at CSP 80 give SJWmax 2.
                            if (!isUnique)
                            {
                                //Update SJW max
                                for (int j = 0; j < FBitTimingList.Count; j++)
                                {
                                    if ((FBitTimingList[j].CSP == oneBitTiming.CSP) && (FBitTimingList[j].SJW > oneBitTiming.SJWmax))
                                    {
                                        oneBitTiming.SJWmax = FBitTimingList[j].SJW;
                                    }
                                }

                                if (oneBitTiming.SJW > oneBitTiming.SJWmax)
                                {
                                    oneBitTiming.SJWmax = oneBitTiming.SJW;
                                }

                                BitTimingList.Add(oneBitTiming);
                            }
                        }
                    }
                }

                Sort();
            }
        }

        public bool isCANFD;

        #endregion properties

        public void CalcBitTimingParams()
        {
            BitTimingList.Clear();
            FBitTimingList.Clear();
            OneBitTiming oneBitTiming = new OneBitTiming();

            // Cálculo do BitTiming
            OneBitTiming oneBitTimingTmp = new OneBitTiming();
            float brd;

            byte NBT0 = 8;
            if (BitRate > 1_000_000)
            {
                NBT0 = 2;
            }

            for (byte NBT = NBT0; NBT <= 25; NBT += 1)
            {
                oneBitTiming.NBT = NBT;
                oneBitTiming.SJWmax = 1;

                //Que divisor inteiro gera o Bit Rate a partir da frequência do clock?
                var oneBitTiming_BRP = (float)ClockFreq / (NBT * (float)BitRate);
                // At 40 MHz and 500000 bit/s, NBT 10 gives BRP 8 and exactly 500000. NBT 9 gives
                // 8.89, which rounds to 9, so brd is 493827 and BRD is about -1.23. A rounded 0 is
                // raised to 1 so brd does not divide by zero.
                oneBitTiming.BRP = (byte)Math.Round(oneBitTiming_BRP);
                if (oneBitTiming.BRP == 0)
                {
                    oneBitTiming.BRP = 1;
                }

                //qual o erro do Baud Rate?
                //BaudRate Calculado
                brd = (ClockFreq / (NBT * (float)oneBitTiming.BRP));
                oneBitTiming.BRD = (brd * 100 / (float)BitRate) - 100;
                // BRD is the signed error in percent. A magnitude up to 0.1 is NoError and up to 5
                // is InRange; OutOfRange bit lengths get no segment search.
                oneBitTiming.Err = ErrorType.OutOfRange;
                //marcar erro de Baud Rate que seja inferior a 5% ClassErrorType.InRange;
                if (Math.Abs(oneBitTiming.BRD) <= 5)
                {
                    oneBitTiming.Err = ErrorType.InRange;
                }

                //marcar erro de Baud Rate que seja inferior a 0.1% ClassErrorType.NoError;
                if (Math.Abs(oneBitTiming.BRD) <= 0.1)
                {
                    oneBitTiming.Err = ErrorType.NoError;
                }

                if (oneBitTiming.Err != ErrorType.OutOfRange)
                {
                    for (byte Tseg1 = 2; Tseg1 <= 16; Tseg1++)
                    {
                        oneBitTiming.Tseg1 = Tseg1;
                        for (byte RJW = 1; RJW <= 4; RJW++)
                        {
                            oneBitTimingTmp = new OneBitTiming();
                            oneBitTimingTmp = oneBitTiming;

                            oneBitTimingTmp.SJW = RJW;
                            // PropSeg is Tseg1 - RJW capped at 8, which leaves RJW in PhaseSeg1
                            // until the cap applies. With NBT 10 and Tseg1 7, RJW 1 gives PropSeg
                            // 6, PhaseSeg1 1, PhaseSeg2 2 and CSP 80, and RJW 2 gives 5, 2 and 2.
                            // RJW 3 gives PhaseSeg1 3 against PhaseSeg2 2 and fails the Min check.
                            oneBitTimingTmp.PropSeg = (short)((Tseg1 - RJW) > 8 ? 8 : (Tseg1 - RJW));
                            oneBitTimingTmp.PhaseSeg1 = (short)(Tseg1 - oneBitTimingTmp.PropSeg);
                            oneBitTimingTmp.PhaseSeg2 = (short)(NBT - (SyncSeg + oneBitTimingTmp.PropSeg + oneBitTimingTmp.PhaseSeg1));
                            oneBitTimingTmp.PropSegLen = (short)(SyncSeg + (Tseg1 - RJW));
                            oneBitTimingTmp.Tseg2 = (short)(NBT - Tseg1 - SyncSeg);
                            //CSP: ClassSamplingPoint
                            oneBitTimingTmp.CSP = (((SyncSeg + Tseg1) / (float)NBT) * 100);
                            // MPD is PropSegLen time quanta expressed in microseconds: at 500000
                            // bit/s and NBT 10 a quantum is 0.2, so PropSegLen 7 gives 1.4.
                            oneBitTimingTmp.MPD = ((1 / (float)(BitRate * NBT)) * (ulong)oneBitTimingTmp.PropSegLen) * 1_000_000;

                            if ((oneBitTimingTmp.PhaseSeg1 >= 1) && (oneBitTimingTmp.PhaseSeg1 <= 8)
                                && (oneBitTimingTmp.PhaseSeg2 >= 1) && (oneBitTimingTmp.PhaseSeg2 <= 8)
                                && (oneBitTimingTmp.PropSegLen >= 1) && (oneBitTimingTmp.PropSegLen <= 16)
                                && (RJW == Min(oneBitTimingTmp.PhaseSeg1, oneBitTimingTmp.PhaseSeg2))
                                && (NBT > (oneBitTimingTmp.PhaseSeg1 + oneBitTimingTmp.PhaseSeg2))
                                && (NBT > (2 * RJW))
                                && (oneBitTimingTmp.CSP >= 50)
                                && (oneBitTimingTmp.CSP < 90)
                                && (oneBitTimingTmp.Tseg1 != 0)
                            )
                            {
                                oneBitTimingTmp.BR = BitRate;
                                oneBitTimingTmp.BRi = (ulong)brd;
                                // Segments are re-expressed for a prescaler of 1: BRP 8 turns
                                // Tseg1 7 into 63, Tseg2 2 into 16 and SJW 2 into 16, which is the
                                // cap. NBT, CSP and BRi keep their values.
                                if (HasCanFD)
                                {
                                    oneBitTimingTmp.Tseg1 = (byte)(oneBitTimingTmp.Tseg1 * oneBitTimingTmp.BRP + oneBitTimingTmp.BRP - 1);
                                    oneBitTimingTmp.Tseg2 = (byte)(oneBitTimingTmp.Tseg2 * oneBitTimingTmp.BRP);
                                    oneBitTimingTmp.SJW = (byte)(oneBitTimingTmp.SJW * oneBitTiming.BRP);
                                    if (oneBitTimingTmp.SJW > 16)
                                    {
                                        oneBitTimingTmp.SJW = 16;
                                    }
                                    oneBitTimingTmp.BRP = 1;
                                }
                                FBitTimingList.Add(oneBitTimingTmp);
                            }
                        }
                    }
                }
            }

            // BitTimingList receives only the filtered candidates, while BitRateErrList below is
            // built from every candidate.
            BitRateCurrent = BitRate;

            BitRateErrList.Clear();
            BitRateErr bitRateErr;
            for (int i = 0; i < FBitTimingList.Count; i++)
            {
                oneBitTiming = FBitTimingList[i];
                bitRateErr.BR = oneBitTiming.BRi;
                bitRateErr.BRD = Math.Abs(oneBitTiming.BRD);
                bitRateErr.BRP = oneBitTiming.BRP;

                // IndexOf uses Equals, so an entry equal to one already listed is skipped. BRD is
                // stored as an absolute value, so errors of +2 and -2 with the same BR and BRP
                // collapse into one entry.
                if (BitRateErrList.IndexOf(bitRateErr) < 0)
                {
                    BitRateErrList.Add(bitRateErr);
                }
            }

            SortBitRateErr();
        }
    }
}
