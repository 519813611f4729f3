/*
 * Serializable achievement data; achievements.cs checks the chosen stat against prefValue and sets
 * zaliczony to 1 once it passes.
 */
using System;

[System.Serializable]
public class Achievement
{
	public int points;
	public string name;
	public int prefValue;
	public int zaliczony;
	public typy typ;

	public Achievement()
	{
		name = string.Empty;
		typ = typy.zagrania;
	}
}
