/*
 * Data object for a block before it is placed: its Block, position, Y rotation, template, speed
 * and order bytes, extra length, and an optional link to a junction and to the promise at that
 * junction's root. The nested Junction type holds rotator offsets and an array of alternative
 * routes, each a struct with status, direction, angle, start position, X distance and generation
 * Y, and its methods get or set these values for one movement direction.
 */
using UnityEngine;

public class BlockPromise
{
public Block Block;
public Vector3 Position;
public float RotationY;
public BlockInfo.BlockTemplate Template;
public byte speed;
public byte criticalOrder;
public float extraDistanceAdded;
public BlockPromise MyJunctionRoot;
public Junction MyJunction;

public bool Activated()
{
	return false;
}

public class Junction
{
	public float JunctionRotatorXOffset;
	public float JunctionRotatorZOffset;

	public struct AltRoute
	{
		public Enums.ObjectStatus ObjectStatus;
		public Enums.MovementDirection Direction;
		public float DirectionAngle;
		public float StartingXPos;
		public float StartingZPos;
		public float XDistance;
		public float BlockGenY;
	}
	public AltRoute[] AlternativeRoutes;

	public Enums.ObjectStatus AlternativeRouteStatus(Enums.MovementDirection direction)
	{
		return default(Enums.ObjectStatus);
	}
	public float AlternativeRouteEndXPos(Enums.MovementDirection direction)
	{
		return 0f;
	}
	public float AlternativeRouteStartZPos(Enums.MovementDirection direction)
	{
		return 0f;
	}
	public float AlternativeRouteDirectionYAngle(Enums.MovementDirection direction)
	{
		return 0f;
	}
	public void AlternativeRouteExtended(Enums.MovementDirection direction, float distance)
	{
	}
	public float AlternativeRouteTaken(Enums.MovementDirection direction)
	{
		return 0f;
	}
	public float AlternativeRouteBlockGenY(Enums.MovementDirection direction)
	{
		return 0f;
	}
	public void SetBlockGenY(Enums.MovementDirection direction, float blockGenY)
	{
	}
}
public void ReserveJunction(Enums.MovementDirection[] directions)
{
}
public void CreateAlternativeRoute(Enums.MovementDirection direction, float startingXPos, float startinYPos, float startingZPos)
{
}
/// <summary>
/// Length of the block along its path: the template's BlockLength plus extraDistanceAdded, so a
/// 10-unit template with 2.5 added gives 12.5.
/// </summary>
public float Distance()
{
	return Template.BlockLength + extraDistanceAdded;
}
}
