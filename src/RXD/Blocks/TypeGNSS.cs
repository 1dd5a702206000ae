namespace RXD.Blocks
{
    /// <summary>
    /// Value group of a GNSS message (BinGNSSMessage.Type), in the order the GNSS form lists them
    /// by its groups: Standard, Extended, Attitude orientation, IMU, Geofence, Accuracy, Default.
    /// </summary>
    public enum TypeGNSS : byte
    {
        gnss_acceleration = 0,
        gnss_angular_rate = 1,
        gnss_geoid_separation = 2,
        gnss_quality = 3,
        gnss_velocity_ecef = 4,
        gnss_speed_acc = 5,
        gnss_satellites = 6,
        gnss_raw_groundspeed = 7,
        gnss_raw_timer = 8,
        gnss_attitude_orient = 9,
        gnss_off_track = 10,
        gnss_attitude_acc = 11,
        gnss_acceleration_corr = 12,
        gnss_angular_rate_corr = 13,
        gnss_temperature = 14,
        gnss_upgrade_solution = 15,
        gnss_upgrade_bias = 16,
        gnss_upgrade_temp = 17,
        gnss_geofence = 18,
        gnss_accuracy = 19,
        gnss_horizontal_accuracy = 20,
        gnss_vertical_accuracy = 21,
        gnss_score_accuracy = 22,
        gnss_dop_accuracy = 23,
        gnss_fix_accuracy = 24,
        gnss_coordinates = 25,
        gnss_height = 26
    }
}
