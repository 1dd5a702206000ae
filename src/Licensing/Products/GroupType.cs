using Licensing.Base;
using Licensing.Objects;

namespace Licensing.Products
{
    /// <summary>
    /// Values run by position from Unknown = 0 to ReXbridge = 18, so inserting a member renumbers
    /// all later ones. Names shared with ProductType carry different numbers there, so a numeric
    /// cast between the two enums does not map names.
    /// </summary>
    public enum GroupType : byte
    { 
        Unknown,
        DiaLOG,	    //! DiaLOG family
        DiaLOGXCMG, //! DiaLOG family - special edition
        StreamLogLink,   //! StreamLog family
        ModuleAnalyser, //! FMT Module Analyser
        ModuleAnalyserFord, //! FMT Module Analyser - special edition
        ModuleAnalyserBRATAVIK,  //! FMT Module Analyser - special edition
        ModuleAnalyserRallaRia,  //! FMT Module Analyser - special edition
        ModuleAnalyserGALBERA,       //! FMT Module Analyser - special edition
        ModuleAnalyserMELVARO,       //! FMT Module Analyser - special edition
        LogiProjectEnterprise,     //! LogiProject Enterprise family - including LogiProject Enterprise, FMS-Studio, IGW CAN and LIN extensions
        LogiProjectArchitect, //! LogiProject Architect family - including LogiProject Architect, DBC Editor and ASCII Log Viewer
        Roam,                   //! Roam family
        Replay,                 //! CANreplay family
        VehicleSimulator,       //! VehicleSimulator family
        SignalIdentification,    //! Signal Identification family - including Signals Analyser and Messages Spy
        Gateway,                  //! Gateway solutions
        ReXdesk, //! ReXdesk
        ReXbridge, //! ReXbridge
    }

}
