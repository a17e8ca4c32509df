/*
 * Holds shared static strings for a destination name and the player tag.
 */
using UnityEngine;

public class Utility
{
	public static string Destination = "Destination";
	public static string Tag_Player = "Player";
}
