/*
 * Maps numeric licensing codes to product and group types through a fixed table built once in the
 * static constructor. The table is a list of group descriptors, each holding its own products, and
 * a flat product list is then derived from it so code lookups need not walk the nesting. Both
 * lookups scan in list order and fall back to the Unknown members when no entry carries the code.
 */
using System.Collections.Generic;
using System.Linq;

namespace Licensing.Products {
	/// <summary>
	/// Provides object model for Licensing.Products enums to translate a licensing code (ushort)
	/// to ProductType or GroupType
	/// </summary>
	public static class ProductInfo {
		/// <summary>
		/// Every product descriptor from all groups, flattened in group order and then in each
		/// group's array order; assigned only by the static constructor.
		/// </summary>
		internal static readonly List<ProductDescriptor> Products;
		/// <summary>
		/// Group table in declaration order; the first group is the Unknown group, whose single
		/// product carries code 0.
		/// </summary>
		internal static readonly List<GroupDescriptor> Groups;

		/// <summary>
		/// Runs once before any static member is first used, so both lookups see both lists
		/// populated.
		/// </summary>
		static ProductInfo() {
			// Groups must be assigned first because Products is derived from it below; reversing
			// these steps would make SelectMany run on a null list and throw.
			Groups = new List<GroupDescriptor>() {
				new GroupDescriptor(GroupType.Unknown, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.Unknown, 0, "")
				}, ProductType.Unknown),

				new GroupDescriptor(GroupType.DiaLOG, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.DiaLOGTrial, 58628, "DiaLOG Trial"),
					new ProductDescriptor(ProductType.DiaLOGConfigurator, 61786, "DiaLOG Configurator"),
					new ProductDescriptor(ProductType.DiaLOGConfiguratorXCP, 3842, "DiaLOG Configurator XCP"),
					new ProductDescriptor(ProductType.DiaLOGStandard, 18399, "DiaLOG Standard"),
					new ProductDescriptor(ProductType.DiaLOGPlus, 41973, "DiaLOG Plus")
				}, ProductType.DiaLOGTrial),

				new GroupDescriptor(GroupType.DiaLOGXCMG, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.DiaLOGXCMG, 7027, "DiaLOG MELVARO")
				}, ProductType.Unknown),

				new GroupDescriptor(GroupType.StreamLogLink, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.StreamLogLink, 21932, "StreamLogLink")
				}, ProductType.Unknown),

				new GroupDescriptor(GroupType.ModuleAnalyser, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.ModuleAnalyserTrial, 10529, "Module Analyser Trial"),
					new ProductDescriptor(ProductType.ModuleAnalyserLite, 22652, "Module Analyser Lite"),
					new ProductDescriptor(ProductType.ModuleAnalyserBasic, 31628, "Module Analyser Basic"),
					new ProductDescriptor(ProductType.ModuleAnalyserStandard, 21114, "Module Analyser Standard"),
					new ProductDescriptor(ProductType.ModuleAnalyserPlus, 45945, "Module Analyser Plus")
				}, ProductType.ModuleAnalyserTrial),

				new GroupDescriptor(GroupType.ModuleAnalyserFord, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.ModuleAnalyserFordStandard, 15039, "Module Analyser Ford Standard"),
					new ProductDescriptor(ProductType.ModuleAnalyserFordPlus, 59808, "Module Analyser Ford Plus")
				}, ProductType.Unknown),

				new GroupDescriptor(GroupType.ModuleAnalyserBRATAVIK, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.ModuleAnalyserBRATAVIKPlus, 63158, "Module Analyser BRATAVIK Plus")
				}, ProductType.Unknown),

				new GroupDescriptor(GroupType.ModuleAnalyserRallaRia, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.ModuleAnalyserBRATAVIKPlus, 1501, "Module Analyser John Welvelia Plus")
				}, ProductType.Unknown),

				new GroupDescriptor(GroupType.ModuleAnalyserGALBERA, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.ModuleAnalyserBRATAVIKPlus, 40334, "Module Analyser GALBERA Plus")
				}, ProductType.Unknown),

				new GroupDescriptor(GroupType.ModuleAnalyserMELVARO, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.ModuleAnalyserMELVARO, 44348, "Module Analyser MELVARO")
				}, ProductType.Unknown),

				new GroupDescriptor(GroupType.LogiProjectEnterprise, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.LogiProjectEnterpriseTrial, 18837, "LogiProject Enterprise Trial"),
					new ProductDescriptor(ProductType.LogiProjectEnterprise, 60681, "LogiProject Enterprise")
				}, ProductType.LogiProjectEnterpriseTrial),

				new GroupDescriptor(GroupType.LogiProjectArchitect, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.LogiProjectArchitectTrial, 40139, "LogiProject Architect Trial"),
					new ProductDescriptor(ProductType.LogiProjectArchitect, 5992, "LogiProject Architect")
				}, ProductType.LogiProjectArchitectTrial),

				new GroupDescriptor(GroupType.Roam, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.RoamTrial, 37927, "R-OAM Trial"),
					new ProductDescriptor(ProductType.RoamConfigurator, 56386, "R-OAM Configurator"),
					new ProductDescriptor(ProductType.RoamConfiguratorXCP, 32968, "R-OAM Configurator XCP"),
					new ProductDescriptor(ProductType.RoamPlus, 35975, "R-OAM Plus")
				}, ProductType.RoamTrial),

				new GroupDescriptor(GroupType.Replay, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.ReplayTrial, 55618, "Replay Trial"),
					new ProductDescriptor(ProductType.ReplayPlus, 58987, "Replay Plus")
				}, ProductType.ReplayTrial),

				new GroupDescriptor(GroupType.VehicleSimulator, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.VehicleSimulatorTrial, 55267, "Vehicle Simulator Trial"),
					new ProductDescriptor(ProductType.VehicleSimulator, 35984, "Vehicle Simulator")
				}, ProductType.VehicleSimulatorTrial),

				new GroupDescriptor(GroupType.SignalIdentification, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.SignalIdentificationPlus, 48232, "Signal Identification")
				}, ProductType.Unknown),

				new GroupDescriptor(GroupType.Gateway, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.GatewayTrial, 49843, "DialogGateway Trial"),
					new ProductDescriptor(ProductType.GatewayPlus, 24775, "DialogGateway Plus")
				}, ProductType.GatewayTrial),

				new GroupDescriptor(GroupType.ReXdesk, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.ReXdesk, 40267, "ReXdesk")
				}, ProductType.Unknown),

				new GroupDescriptor(GroupType.ReXbridge, new ProductDescriptor[] {
					new ProductDescriptor(ProductType.ReXbridge, 21695, "ReXbridge")
				}, ProductType.Unknown)
			};

			// Flattening keeps the same order as Groups, so a code listed twice resolves to its
			// earliest entry, and both lookups agree on which group's descriptor matched.
			Products = Groups.SelectMany(g => g.Products).ToList();
		}

		/// <summary>
		/// Returns ProductType for licensing code 
		/// </summary>
		internal static ProductType ProductTypeByCode(ushort code) {
			// Linear scan that returns the first descriptor with this code; for example 18399
			// yields DiaLOGStandard, and 0 yields the Unknown entry's type.
			ProductDescriptor p = Products.FirstOrDefault(x => x.Code == code);
			// FirstOrDefault gives null when nothing matches, and this check turns that case into
			// Unknown.
			if (p != null) {
				return p.Type;
			}

			// Reached when no descriptor has the code, for example 12345, so unlisted codes map to
			// the same result as code 0.
			return ProductType.Unknown;
		}

		/// <summary>
		/// Returns GroupType for licensing code 
		/// </summary>
		internal static GroupType GroupTypeByCode(ushort code) {
			// Picks the first group whose product array contains the code; for example 41973 and
			// 3842 both lie in the DiaLOG group, so each returns GroupType.DiaLOG.
			GroupDescriptor group = Groups.FirstOrDefault(g => g.Products.Any(p => p.Code == code));
			if (group != null) {
				return group.Type;
			}

			// No group holds the code; callers get the same value as for code 0, whose entry sits
			// in the Unknown group.
			return GroupType.Unknown;
		}
	}
}
