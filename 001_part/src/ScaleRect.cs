/*
 * Provides rectangle and size helpers that return their inputs unchanged; customWidth and
 * customHeight (1024 by 768) are not read by any of them.
 */
using UnityEngine;

[System.Serializable]
public class ScaleRect : MonoBehaviour {

	[System.NonSerialized]
	public static float customWidth = 1024;
	[System.NonSerialized]
	public static float customHeight = 768;
	/// <summary>
	/// For example, scaledRect(10, 20, 100, 50) returns a Rect at 10,20 that is 100 by 50.
	/// </summary>
	public static Rect scaledRect(float x, float y, float width, float height)
	{
 		return new Rect(x,y,width,height);
	}
	public static Rect scaledRectangle(float x, float y, float width, float height)
	{
 		return new Rect(x,y,width,height);
	}

	public static float scaledWidth(float size) 
	{
		return size;
	}

	public static float scaledHeight(float size) 
	{
		return size;
	}

	public static float inverseScaledWidth(float size) 
	{
		return size;
	}

	public static float inverseScaledHeight(float size) 
	{
		return size;
	}
	public virtual void Main(){}
}
