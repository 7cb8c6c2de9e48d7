/*
 * Component storing an integer id that defaults to -1 until assigned.
 */
using UnityEngine;

public class UniqueIds : MonoBehaviour
{
	public int id = -1;
}
