/*
 * Eight serializable screen positions: four corners and four edge midpoints, with no centre.
 */
using System;

[Serializable]
public enum AlignmentScreenpoint
{
	TopLeft,
	TopMiddle,
	TopRight,
	LeftMiddle,
	RightMiddle,
	BottomLeft,
	BottomMiddle,
	BottomRight
}
