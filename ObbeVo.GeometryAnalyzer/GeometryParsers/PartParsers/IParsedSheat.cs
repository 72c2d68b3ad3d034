/*
 * Extends the parsed-element contract with a profile contour, corner points by frame and a list of
 * cuts, all settable.
 */
using ObbeVo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ObbeVo.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ObbeVo.GeometryAnalyzer.Models;
using ObbeVo.GeometryAnalyzer.ValueObjects;
using System.Collections.Generic;

namespace ObbeVo.GeometryAnalyzer.GeometryParsers.PartParsers
{
    public interface IParsedSheat : IParsedElement
    {
        ProfileByVectors ProfileContour { get; set; }
        BoundaryPointsByFrame CornerPoints { get; set; }
        /// <summary>
        /// The setter lets the whole list be replaced, not only edited.
        /// </summary>
        List<ICut> Cuts { get; set; }
    }
}
