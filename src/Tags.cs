/*
 * Constant tag names for target and arrow objects.
 */
using UnityEngine;

public class Tags
{
	public const string target = "Target";
	public const string arrow = "Arrow";
}
