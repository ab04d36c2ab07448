/*
 * Turns a parsed error response into an error code and a description, either from a plain
 * dictionary or from LitJson data; null input gives null.
 */
using UnityEngine;
using System.Collections.Generic;

public class Error {
	public int errorCode;
	public string description;

	public Error() {
	}

	// populating instance from provided map generated from response json
	public static Error fromJson(Dictionary<string, object> jsonData) {

		if(jsonData == null) {
			return null;
		}

		Error error = new Error();

		if(jsonData.ContainsKey("errorCode") ) {
			// A missing key leaves errorCode at 0 and description null. The number is unboxed as
			// long before it is narrowed, since a boxed long can't unbox to int.
			error.errorCode = (int) (long) jsonData["errorCode"];
		}
		if(jsonData.ContainsKey("description") ) {
			error.description = (string) jsonData["description"];
		}
		return error;
	}

	public static Error fromLitJson(LitJson.JsonData jsonData) {

		if(jsonData == null) {
			return null;
		}

		Error error = new Error();

		if(jsonData.ContainsKey("errorCode") ) {
			error.errorCode = (int) jsonData["errorCode"];
		}
		// Read with a Contains check, like errorCode above.
		if(jsonData.ContainsKey("description") ) {
			error.description = (string) jsonData["description"];
		}
		return error;
	}
}
