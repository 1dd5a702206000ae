namespace RXD.Blocks
{
    /// <summary>
    /// Type of a configuration block, stored in every block header, so the numbers must never
    /// change. Config 1, CANInterface 2, CANMessage 3, CANSignal 4, SDInterface 13, SDMessage 14,
    /// CANError 15, USBInterface 16 and Trigger 18 are the numbers of the older block builder
    /// (EllaNor.xmlObjects); DAQ 36 is the input type id the snapshot export writes for its DAQ
    /// block (BinDaqFile.InputTypeID). The other numbers are given here.
    /// </summary>
    public enum BlockType : ushort
    {
        Unknown = 0,
        Config = 1,
        CANInterface = 2,
        CANMessage = 3,
        CANSignal = 4,
        Constant = 5,
        Digital_Input = 6,
        ADC = 7,
        Accelerometer = 8,
        Gyro = 9,
        GNSSInterface = 10,
        GNSSMessage = 11,
        TC = 12,
        SDInterface = 13,
        SDMessage = 14,
        CANError = 15,
        USBInterface = 16,
        USBMessage = 17,
        Trigger = 18,
        J1939DM = 19,
        LED = 20,
        LINInterface = 21,
        LINMessage = 22,
        INTERNAL_PARAMETER = 23,
        CANFilter = 24,
        UDS = 25,
        ConfigFTP = 26,
        ConfigMobile = 27,
        ConfigWiFi = 28,
        ConfigS3 = 29,
        DAQFILE = 30,
        DAQITEM = 31,
        DAQ = 36,
    }
}
