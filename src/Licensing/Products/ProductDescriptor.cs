/*
 * Pairs a product type with its numeric licensing code and a display name.
 */
namespace Licensing.Products {
	internal class ProductDescriptor {
		public readonly ProductType Type;
		public readonly ushort Code;
		public readonly string Name;

		internal ProductDescriptor(ProductType pType, ushort pCode, string pName) {
			Type = pType;
			Code = pCode;
			Name = pName;
		}
	}
}
