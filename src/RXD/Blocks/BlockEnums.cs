/*
 * Small enums for arithmetic, axis, CAN type, comparison conditions, sleep and wake-up modes,
 * digital I/O, direction, encryption, filters, log format, record type, signal byte order, data
 * type and input type. Members without explicit values count up from 0 in declaration order, so
 * inserting one renumbers those after it.
 */
namespace RXD.Blocks
{
    internal enum ArithmeticType : byte
    {
        SUM, SUB, MUL, DIV, AND, OR
    }
    
    public enum AxisType : byte
    {
        X,
        Y,
        Z
    }

    public enum CanType : byte
    {
        CAN,
        CAN_FD
    }
    
    public enum ConditionType : byte
    {
        EQUAL, GREATER, LESS, EQUAL_GREATER , EQUAL_LESS ,NOT_EQUAL , NEW , INCREMENT , DECREMENT , CHANGE , SAME
    }

    internal enum ConfigSleepMode : byte
    {
        NO_SLEEP,
        DEEP_SLEEP,
        NORMAL_SLEEP
    }

    /// <summary>
    /// The only member is DM1 = 1, so default(DMTypeEnum), which is 0, matches no named member.
    /// </summary>
    internal enum DMTypeEnum : byte
    {
	    DM1 = 1,
	    
    }

    public enum DigitalActiveState : byte
    {
        LOW,
        HI
    }

    public enum DigitalType : byte
    {
        DIGITAL,
        FREQUENCY,
        IMPULSE,
        PWM
    }

    public enum DirectionType : byte
    {
        Input,
        OutputEvent,
        OutputPeriodic
    }

    public enum Encrypt_Type : byte
    {
        No_Encryption,
        RSA
    }

    internal enum FilterType : byte
    {
        RANGE,
        DUAL,
        CLASSIC
    }

    internal enum LogFormatType : byte
    {
        DalnonoGeneric1
    }

    /// <summary>
    /// Only Unknown and PreBuffer are explicit; the rest follow as CanTrace 2, CanError 3, LinTrace
    /// 4 and MessageData 5.
    /// </summary>
    public enum RecordType : byte
    {
        Unknown = 0,

	    PreBuffer = 1,
        CanTrace,
        CanError,
        LinTrace,

        MessageData,
    };

    /// <summary>
    /// Unlike enByteOrder and DBCByteOrder, MOTOROLA is 0 and INTEL is 1 here, so a direct numeric
    /// cast between these enums swaps the byte order.
    /// </summary>
    internal enum SignalByteOrder : byte
    {
        MOTOROLA,
        INTEL
    }

    internal enum SignalDataType : byte
    {
        UNSIGNED,
        SIGNED,
        FLOAT32,
        FLOAT64
    }

    internal enum SignalInputType : byte
    {
        COMMON,
        MESSAGE
    }

    internal enum SleepMode : byte
    {
        NO_SLEEP,
        SLEEP_NO_RX
    }

    internal enum WakeUpMode : byte
    {
        NO_WAKE_UP,
        WAKE_UP
    }

    internal enum WAKEUP_SOURCE : byte
    {
        ALARM_SCHEDULE,
        ALARM_ONCE,
        ALARM_AFTER_SLEEP,
        MOVEMENT,
        CAN0,
        CAN1
    }
}
