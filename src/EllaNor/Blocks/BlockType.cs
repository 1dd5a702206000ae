/*
 * Enumerates 32 block kinds as int values from 0 in declared order, LogAll 0 through DAQ 31;
 * inserting or reordering members shifts every later number.
 */
namespace EllaNor.Blocks
{
    public enum BlockType
    {
        LogAll,
        Dbc,
        Flexray,
        Odx,
        A2l,
        PID,
        Signal,
        Trigger,
        Message,
        Output,
        DigitalInput,
        Counter,
        Ldf,
        Address,
        CCP,
        XCP,
        Mode2A,
        LogErrors,
        Filter,
        J1939,
        ADC,
        Accelerometer,
        Gyro,
        GNSS,
        Periodic,
        InternalParam,
        Encrypt,
        FTP,
        LINLogAll,
        LINMaster,
        TC,
        DAQ,
    }
}
