/*
 * Declares a cut parser's single operation: turning a parsed element and its cut info into a list
 * of cuts.
 */
using ObbeVo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ObbeVo.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ObbeVo.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace ObbeVo.GeometryAnalyzer.GeometryParsers.Cuts
{
    public interface ICutParser
    {
        List<ICut> Calculate(IParsedElement element, CutInfo cutInfo);
    }
}
