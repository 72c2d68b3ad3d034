/*
 * Declares one link of a parser chain: a test on a parsed element and its cut info, a cut parser,
 * and the next link.
 */
using ObbeVo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ObbeVo.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ObbeVo.GeometryAnalyzer.Models;
using System;
using System.Collections.Generic;

namespace ObbeVo.GeometryAnalyzer.GeometryParsers.Cuts
{
    public interface IChainedCutParser
    {
        Func<IParsedElement, CutInfo, bool> Predicate { get; set; }
        /// <summary>
        /// Settable, so links are joined into a chain after they are built.
        /// </summary>
        IChainedCutParser Next { get; set; }
        ICutParser CutParser { get; set; }

        List<ICut> Calculate(IParsedElement beam, CutInfo cutInfo);
    }
}
