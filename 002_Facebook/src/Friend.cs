/*
 * A serializable record of a friend's ids, names, app flag and picture.
 */
using UnityEngine;

[System.Serializable]
public class Friend
{
    public string id, name, first_name,profile_URL;
	public bool appInstalled = false;

	public Texture2D profilePicture;
}
