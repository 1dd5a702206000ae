using System.Globalization;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// Raw-to-physical conversion of a signal. Only the formula part is modelled; Type says which
    /// kinds apply (a DBC signal has Formula).
    /// </summary>
    public class Conversion
    {
        public ConversionType Type { get; set; } = ConversionType.None;
        public Formula Formula { get; set; } = new Formula();

        /// <summary>
        /// Same kind and, where a formula applies, the same coefficients.
        /// </summary>
        internal bool SameAs(Conversion other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            if (Type != other.Type)
                return false;
            if (!Type.HasFlag(ConversionType.Formula))
                return true;
            return Formula == null ? other.Formula == null : Formula.SameAs(other.Formula);
        }

        /// <summary>
        /// Text for the library's Conversion column: for example "y = 0.5*x + -40" for a
        /// formula, "None" when the raw value is the physical value.
        /// </summary>
        public override string ToString()
        {
            if (Type.HasFlag(ConversionType.Formula) && Formula != null)
                return Formula.ToString();
            return Type.ToString();
        }
    }

    /// <summary>
    /// Rational formula y = (A*x^2 + B*x + C) / (D*x^2 + E*x + F) from the raw value x to the
    /// physical value y. The linear DBC form is A = 0, B = factor, C = offset, D = 0, E = 0, F = 1,
    /// which is also the default (factor 1, offset 0).
    /// </summary>
    public class Formula
    {
        public double CoeffA { get; set; } = 0;
        public double CoeffB { get; set; } = 1;
        public double CoeffC { get; set; } = 0;
        public double CoeffD { get; set; } = 0;
        public double CoeffE { get; set; } = 0;
        public double CoeffF { get; set; } = 1;

        internal bool IsLinear => CoeffA == 0 && CoeffD == 0 && CoeffE == 0 && CoeffF == 1;

        internal bool SameAs(Formula other)
        {
            return other != null &&
                CoeffA == other.CoeffA && CoeffB == other.CoeffB && CoeffC == other.CoeffC &&
                CoeffD == other.CoeffD && CoeffE == other.CoeffE && CoeffF == other.CoeffF;
        }

        public override string ToString()
        {
            string N(double d) => d.ToString("G", CultureInfo.InvariantCulture);
            if (IsLinear)
                return "y = " + N(CoeffB) + "*x + " + N(CoeffC);
            return "y = (" + N(CoeffA) + "*x^2 + " + N(CoeffB) + "*x + " + N(CoeffC) + ") / (" +
                N(CoeffD) + "*x^2 + " + N(CoeffE) + "*x + " + N(CoeffF) + ")";
        }
    }
}
