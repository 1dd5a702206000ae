/*
 * Holds process-wide SD card logging settings as static properties, and ResetSettings restores
 * every one of them to its starting value.
 */
using System.Collections.Generic;

namespace EllaNor.Objects
{
    public static class SDCard
    {
        public static uint MaxLogSize { get; set; } = 104857600;
        public static uint MaxLogTime { get; set; } = 3600;
        public static bool InitialEnableState { get; set; } = true;
        public static bool UsePartitions { get; set; } = false;
        public static List<uint> PartitionSpeedList { get; set; } = new List<uint>();
        public static bool DownsamplingCAN0 { get; set; } = false;
        public static bool DownsamplingCAN1 { get; set; } = false;
        public static bool DownsamplingCAN2 { get; set; } = false;
        public static bool DownsamplingCAN3 { get; set; } = false;

        /// <summary>
        /// The values here repeat the property initializers, so changing a default means changing
        /// it in both places.
        /// </summary>
        public static void ResetSettings()
        {
            SDCard.MaxLogSize = 104857600;
            SDCard.MaxLogTime = 3600;
            SDCard.UsePartitions = false;
            SDCard.DownsamplingCAN0 = false;
            SDCard.DownsamplingCAN1 = false;
            SDCard.DownsamplingCAN2 = false;
            SDCard.DownsamplingCAN3 = false;
            SDCard.InitialEnableState = true;
            // Clear empties the existing list in place, so any caller holding a reference to
            // PartitionSpeedList sees it empty too.
            SDCard.PartitionSpeedList.Clear();
        }
    }
}
