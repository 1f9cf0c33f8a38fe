using System.Linq;

using System.IO.Compression;

namespace RENLATIA.XcGeometry.ClipperLib
{
	//PolyType: Subject for subject/clip operations.
	//Clip for clip/clip operations.
	public enum PolyType
	{
		/// <summary>
		/// Implicit values 0 and 1. Reordering the members changes the meaning of any stored value.
		/// </summary>
		PtSubject,
		PtClip
	};

	//ClipType: Intersection, Union, Difference and Or operations 
	//are used in subject/clip poylgon operations. Xor operations 
	//are only used in open path operations.
	public enum ClipType
	{
		/// <summary>
		/// Implicit values 0 to 3 in declaration order.
		/// </summary>
		CtIntersection,
		CtUnion,
		CtDifference,
		CtXor
	};

	// PolyFillType: only used in subject/clip poylgon operations.
	//most commonly, polyFillType is pftEvenOdd
	public enum PolyFillType
	{
		/// <summary>
		/// The fill rule decides which regions count as inside when paths overlap or
		/// self-intersect.
		/// </summary>
		PftEvenOdd,
		PftNonZero,
		PftPositive, 
		PftNegative
	};

	//JoinType: used for offsetting
	//jtRound and jtSquare rounding applies to convex joints only
	public enum JoinType
	{
		/// <summary>
		/// Only Miter keeps sharp corners; the other two replace convex corners.
		/// </summary>
		JtSquare,
		JtRound,
		JtMiter
	};

	//EndType: used for offsetting only.
	//The delta parameter for offsetting will be positive (or validated 
	//as positive) for closed polygons and negative (or validated as 
	//negative) for open polylines => however ...
	//etClosedLine:        always treated as a closed path (ie delta is positive)
	//                     => joined from both ends with polygon joins of jtSquare or jtRound
	//etClosedPolygon:     always treated as a closed path (ie delta is positive)
	//etOpenButt:          treated as open paths (delta can be neg or pos) => with square edge ends
	//etOpenSqaure:        treated as open paths (delta can be neg or pos) => with square-extended edge ends
	//etOpenRound:         treated as open paths (delta can be neg or pos) => with round-extended edge ends
	public enum EndType
	{
		/// <summary>
		/// The two closed members come first, so closed path types are 0 and 1 and open ones are 2
		/// and up.
		/// </summary>
		EtClosedPolygon,
		EtClosedLine,
		EtOpenButt,
		EtOpenSquare,
		EtOpenRound
	}
}
