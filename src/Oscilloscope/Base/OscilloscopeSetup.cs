/*
 * Holds process-wide oscilloscope settings and host-supplied callbacks: visibility flags, form and
 * progress hooks, a DBC library factory and live data commands, all false or null until the host
 * assigns them. Live data is coordinated through ssLiveData, a one-slot semaphore, and
 * ctsLiveData, which StopLiveData cancels and then renews.
 */
using FennoRel.Helpers;
using EllaNor.Interfaces;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Oscilloscope.Base
{
    public static class OscilloscopeSetup
    {
        public static bool ShowScope = false;
        public static bool ShowResampling = false;
        public static bool ShowLiveScope = false;
        public delegate Syncfusion.Windows.Forms.MetroForm InitDbcLibraryInstanceEvent(Control ParentControl, out MultiColumnTreeView libTree);
        public static Action<Syncfusion.Windows.Forms.MetroForm> OnFormInit = null;
        public static Func<object> ProgressInit = null;
        public static Action<object> ProgressStart = null;
        public static Action<object, object> ProgressChange = null;
        public static Action<object> ProgressEnd = null;
        public static InitDbcLibraryInstanceEvent OnInitDbcLibraryInstance = null;

        public static System.Threading.SemaphoreSlim ssLiveData = new System.Threading.SemaphoreSlim(1, 1);
        public static System.Threading.CancellationTokenSource ctsLiveData = new System.Threading.CancellationTokenSource();
        public static Func<string, byte> CommandGetLiveDataStruct = null;
        public static Func<byte, byte> CommandStartLiveData = null;
        public static Func<byte, byte> CommandStopLiveData = null;
        /// <summary>
        /// Same shape as RexCmdInterface.GetLiveData: a channel byte and a buffer pointer in, a
        /// byte out.
        /// </summary>
        public static Func<byte, IntPtr, byte> CommandGetLiveDataBuffer = null;

        public static async Task StopLiveData()
        {
            Oscilloscope.Base.OscilloscopeSetup.ctsLiveData.Cancel();
            // Polls every 10 ms until the semaphore is free, so it waits for the current holder to
            // release; if none ever does, the task never completes. The slot stays held while the
            // token source is swapped and is released afterward.
            while (!Oscilloscope.Base.OscilloscopeSetup.ssLiveData.Wait(0))
            {
                await Task.Delay(10);
            }
            // A cancelled source stays cancelled: the next live data loop needs a new one.
            Oscilloscope.Base.OscilloscopeSetup.ctsLiveData = new System.Threading.CancellationTokenSource();
            Oscilloscope.Base.OscilloscopeSetup.ssLiveData.Release();
        }
    }
}
