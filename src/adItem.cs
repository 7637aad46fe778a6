/*
 * Holds one advertised app parsed from an ampersand-separated string.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System;

public class adItem
{
	public string Name;
	public string AppKey;
	public string IconName;
	public string Introduce;
	public string a_Detail;
	public int a_Reward;

	public Texture2D Texture;
	
	public adItem( string data )
	{
		// Needs at least five fields: fewer throws IndexOutOfRangeException, and a non-integer
		// fifth throws FormatException.
		string[] p = data.Split('&');
		Name = p[0];
		AppKey = p[1];
		IconName = p[2];
		Introduce = p[3];
		a_Reward = int.Parse(p[4]);
	}
}
