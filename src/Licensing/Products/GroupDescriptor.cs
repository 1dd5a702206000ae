/*
 * Pairs a group type with its product descriptors and the product type serving as that group's
 * trial.
 */
namespace Licensing.Products {
	internal class GroupDescriptor {
		public readonly GroupType Type;
		public readonly ProductDescriptor[] Products;
		public readonly ProductType TrialType;

		internal GroupDescriptor(GroupType gType, ProductDescriptor[] gProducts, ProductType pTrialType) {
			Type = gType;
			Products = gProducts;
			TrialType = pTrialType;
		}
	}
}
