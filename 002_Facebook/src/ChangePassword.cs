/*
 * Holds an old and new password pair sent together.
 */
using UnityEngine;

public class ChangePassword {

	public string oldPswd;
	public string newPswd;

	public ChangePassword(string oldPswd, string newPswd) {
		this.oldPswd = oldPswd;
		this.newPswd = newPswd;
	}
}
