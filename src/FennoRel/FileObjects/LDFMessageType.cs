/*
 * A byte-backed enum whose only member, Lin, has the value 0.
 */
namespace FennoRel.FileObjects
{
	#region enums
	public enum LDFMessageType : byte
	{ Lin }
	#endregion
}
