/*
 * An interface exposing a settable Filter string and a settable FilterIndex.
 */
namespace FennoRel.Helpers
{
	public interface FDialog
	{
        string Filter { get; set; }
        int FilterIndex { get; set; }
    }
}
