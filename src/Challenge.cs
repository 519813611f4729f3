/*
 * Serializable daily challenge data; dailyChallenge.cs picks one per day and pays reward once its
 * stat reaches prefValue.
 */
using System;

[System.Serializable]
public class Challenge
{
	public string desc;
	public int prefValue;
	public aleCo typ;
	public int reward;

	public Challenge()
	{
		desc = string.Empty;
		typ = aleCo.dystans_raz;
		reward = 10000;
	}
}
