/*
 * Bundles a Revit family symbol with its power and length, and renders the three as
 * semicolon-separated key=value text.
 */
using Autodesk.Revit.DB;

namespace ObbeVo.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double
            Power,
            Length;
        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }
        public override string ToString()
        {
            // A null symbol throws here; the doubles format with the current culture's decimal
            // separator.
            return "symbolId=" + symbol.Id.ToString() + ";Power=" + Power.ToString() + ";Length=" + Length.ToString();
        }
    }
}
