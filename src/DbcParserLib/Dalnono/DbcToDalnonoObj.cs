using System;
using DbcParserLib.Model;
using FennoRel.FileObjects;

namespace DbcParserLib.Dalnono
{
    /// <summary>
    /// Turns the parser's model (Dbc) into the program's signal database (DBC).
    /// </summary>
    public static class DbcToDalnonoObj
    {
        public static DBC FromDBC(Dbc dbc)
        {
            if (dbc == null)
            {
                throw new ArgumentNullException(nameof(dbc));
            }
            throw new NotImplementedException("DBC model to signal database mapping: later step");
        }
    }
}
