using System.CodeDom;
using System.Windows.Forms;
using FennoRel.FileObjects;
using EllaNor.xmlObjects;
using System.Xml.XPath;
using static EllaNor.xmlObjects.binConfig_P1;
using Licensing.Base;
using Licensing.Objects;
using Licensing;
using Licensing.Products;

namespace FennoRel.Helpers
{
	/// <summary>
	/// Members match those of the WinForms file dialogs, where FilterIndex is one-based.
	/// </summary>
	public interface FDialog
	{
        string Filter { get; set; }
        int FilterIndex { get; set; }
    }
}
