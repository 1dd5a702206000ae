using System;
using System.Collections.Specialized;

namespace Licensing.Base
{
    /// <summary>
    /// Form fields of a licence server request; binary values are sent as hex text.
    /// </summary>
    internal class HttpParams : NameValueCollection
    {
        public void Add(string name, byte[] value)
        {
            Add(name, BitConverter.ToString(value).Replace("-", ""));
        }
    }
}
