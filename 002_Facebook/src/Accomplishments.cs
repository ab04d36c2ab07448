using System.Collections.Generic;
using LitJson;

/// <summary>
/// This class has got information of accomplishments.
/// </summary>
public class Accomplishments
{
	/// <summary>
	/// The novice.
	/// </summary>
	public List<int> novice;

	/// <summary>
	/// The inter mediate.
	/// </summary>
	public List<int> intermediate;

	/// <summary>
	/// The pro.
	/// </summary>
	public List<int> pro;

	/// <summary>
	/// Converts fromJson to <see cref="Accomplishments"/>.
	/// </summary>
	/// <returns>The <see cref="Accomplishments"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static Accomplishments fromJson(Dictionary<string, object> jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		// Each list stays null, not empty, when its key is absent or null, so callers must check
		// before use.
		Accomplishments data = new Accomplishments ();
		if (jsonData.ContainsKey("novice") && jsonData["novice"] != null) {
			data.novice = new List<int>();
			for (int i = 0; i < ((List<object>)jsonData["novice"]).Count; i++) {
				// Each entry is unboxed as long and narrowed to int; a boxed int or double would
				// throw.
				data.novice.Add((int)(long)((List<object>)jsonData["novice"])[i]);
			}
		}

		if (jsonData.ContainsKey("intermediate") && jsonData["intermediate"] != null) {
			data.intermediate = new List<int>();
			for (int i = 0; i < ((List<object>)jsonData["intermediate"]).Count; i++) {
				data.intermediate.Add((int)(long)((List<object>)jsonData["intermediate"])[i]);
			}
		}
		
		if (jsonData.ContainsKey("pro") && jsonData["pro"] != null) {
			data.pro = new List<int>();
			for (int i = 0; i < ((List<object>)jsonData["pro"]).Count; i++) {
				data.pro.Add((int)(long)((List<object>)jsonData["pro"])[i]);
			}
		}
		
		return data;
	}

	/// <summary>
	/// Converts fromLitJson to <see cref="Accomplishments"/>.
	/// </summary>
	/// <returns>The <see cref="Accomplishments"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static Accomplishments fromLitJson(JsonData jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		Accomplishments data = new Accomplishments ();
		// Same rules as fromJson: each list is optional and null when missing.
		if (jsonData.ContainsKey("novice") && jsonData["novice"] != null) {
			data.novice = new List<int>();
			for (int i = 0; i < jsonData["novice"].Count; i++) {
				// The explicit int conversion on JsonData fails when the element is not held as an
				// int.
				data.novice.Add((int)jsonData["novice"][i]);
			}
		}
		
		if (jsonData.ContainsKey("intermediate") && jsonData["intermediate"] != null) {
			data.intermediate = new List<int>();
			for (int i = 0; i < jsonData["intermediate"].Count; i++) {
				data.intermediate.Add((int)jsonData["intermediate"][i]);
			}
		}
		
		if (jsonData.ContainsKey("pro") && jsonData["pro"] != null) {
			data.pro = new List<int>();
			for (int i = 0; i < jsonData["pro"].Count; i++) {
				data.pro.Add((int)jsonData["pro"][i]);
			}
		}
		
		return data;
	}
}
