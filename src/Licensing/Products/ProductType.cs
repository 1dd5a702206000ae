using Licensing.Objects;
using System.Reflection;

namespace Licensing.Products
{
    /// <summary>
    /// ushort-backed, with implicit values from Unknown = 0 to ReXbridge = 35, so a member inserted
    /// mid-list renumbers every later product. Shared names do not share numbers with GroupType:
    /// ReXdesk is 34 here and 17 there, and StreamLogLink is 7 here and 3 there.
    /// </summary>
    public enum ProductType : ushort { 
        Unknown,
		DiaLOGTrial,	    //! DiaLOG family	    
		DiaLOGConfigurator,	    //! DiaLOG family	       
		DiaLOGConfiguratorXCP,	    //! DiaLOG family	       
		DiaLOGStandard,	    //! DiaLOG family	       
		DiaLOGPlus,	        //! DiaLOG family	    
		DiaLOGXCMG,	        //! DiaLOG family	    
		StreamLogLink,	    //! StreamLog family	
		ModuleAnalyserTrial,	    //! FMT Module Analyser	
		ModuleAnalyserLite,	        //! FMT Module Analyser	    
		ModuleAnalyserBasic,	    //! FMT Module Analyser	    
		ModuleAnalyserStandard,	    //! FMT Module Analyser	    
		ModuleAnalyserPlus,	        //! FMT Module Analyser	    
		ModuleAnalyserFordStandard,	    //! FMT Module Analyser	    
		ModuleAnalyserFordPlus,	        //! FMT Module Analyser	    
		ModuleAnalyserBRATAVIKPlus,	    //! FMT Module Analyser	    
		ModuleAnalyserRallaRiaPlus,	    //! FMT Module Analyser	    
		ModuleAnalyserGALBERAPlus,	    //! FMT Module Analyser	    
		ModuleAnalyserMELVARO,	    //! FMT Module Analyser	    
		LogiProjectEnterpriseTrial,	    //! LogiProject Enterprise family - including LogiProject Enterprise, FMS-Studio, IGW CAN and LIN extensions	    
		LogiProjectEnterprise,	    //! LogiProject Enterprise family - including LogiProject Enterprise, FMS-Studio, IGW CAN and LIN extensions	    
		LogiProjectArchitectTrial,	    //! LogiProject Architect family - including LogiProject Architect, DBC Editor and ASCII Log Viewer	    
		LogiProjectArchitect,	    //! LogiProject Architect family - including LogiProject Architect, DBC Editor and ASCII Log Viewer	    
		RoamTrial,	    //! Roam family	    
		RoamConfigurator,	    //! Roam family	    
		RoamConfiguratorXCP,	    //! Roam family	    
		RoamPlus,	    //! Roam family	    
		ReplayTrial,	    //! CANreplay family	    
		ReplayPlus,	        //! CANreplay family	    
		VehicleSimulatorTrial,	    //! VehicleSimulator family	    
		VehicleSimulator,	    //! VehicleSimulator family	    
		SignalIdentificationPlus,	    //! Signal Identification family - including Signals Analyser and Messages Spy	    
		GatewayTrial,	    //! Gateway solutions	    
		GatewayPlus, //! Gateway solutions
        ReXdesk, //! ReXdesk
        ReXbridge, //! ReXbridge
    }
    
}
