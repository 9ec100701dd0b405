/*
 * Context that names the red-rain screen by passing UIType.RedRainView to the BaseContext
 * constructor.
 */
using MoleMole;
using UnityEngine;

public class RedRainContent :BaseContext
{
	public RedRainContent():base(UIType.RedRainView)
	{
	}
}
