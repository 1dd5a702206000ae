/*
 * Declares int-backed choice enums numbered from 0 in declared order, plus LinMasterType byte
 * constants.
 */
namespace EllaNor.Objects
{
    public enum ApplicationView
    {
        Basic,
        Advanced,
        Expert,
    }

    public enum Location
    {
        Top,
        Bottom,
    }

    public enum OnStartup
    {
        DoNothing,
        LoadLastProject,
        LoadfromLogger,
    }

    public enum ParameterType
    {
        Signal,
        A2l,
    }

    public enum TriggerAction
    {
        StartLogging,
        StopLogging,
    }

    public enum TriggerLogic
    {
        And,
        Or,
    }

    public enum TriggerType
    {
        ByParameter,
        ByCANId,
        ByDM1,
        ByDigital,
    }

    public enum VersionType
    {
        Normal,
        Galrevio,
    }

    /// <summary>
    /// Values of LinBus.MasterMode.
    /// </summary>
    public static class LinMasterType
    {
        /// <summary>
        /// Plain byte constants assign to byte fields without a cast, unlike enum members.
        /// </summary>
        public const byte Slave = 0;
        public const byte Master = 1;
    }
}
