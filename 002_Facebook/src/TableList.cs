/*
 * Splits a table listing into normal and fast lists of Table, parsing each element with Table's
 * matching parser.
 */
using System.Collections.Generic;
using LitJson;

public class TableList {
	public List<Table> normal;
	public List<Table> fast;

	public static TableList fromJson(Dictionary<string, object> jsonData) {
		if (jsonData == null) {
			return null;
		}
		int len = 0;
		TableList tableList = new TableList();
		// normal is always created, so it is an empty list when its key is missing, while fast
		// stays null without its key.
		tableList.normal = new List<Table>();
		if (jsonData.ContainsKey("normal")) {
			len = ((List<object>)jsonData["normal"]).Count;
			for (int i = 0; i < len; i++) {
				// A non-object element becomes null through the as cast, and Table.fromJson
				// returns null for it, so the list can hold null entries.
				tableList.normal.Add(Table.fromJson(((List<object>)jsonData["normal"])[i] as Dictionary<string, object>));
			}
		}
		if (jsonData.ContainsKey("fast")) {
			len = ((List<object>)jsonData["fast"]).Count;
			tableList.fast = new List<Table>();
			for (int i = 0; i < len; i++) {
				tableList.fast.Add(Table.fromJson(((List<object>)jsonData["fast"])[i] as Dictionary<string, object>));
			}
		}

		return tableList;
	}

	public static TableList fromLitJson(JsonData jsonData) {
		if (jsonData == null) {
			return null;
		}
		int len = 0;
		TableList tableList = new TableList();
		tableList.normal = new List<Table>();
		// Both normal and fast are required in this form, so both lists are always non-null on
		// return.
		len = jsonData["normal"].Count;
		for (int i = 0; i < len; i++) {
			tableList.normal.Add(Table.fromLitJson(jsonData["normal"][i]));
		}
		len = jsonData["fast"].Count;
		tableList.fast = new List<Table>();
		for (int i = 0; i < len; i++) {
			tableList.fast.Add(Table.fromLitJson(jsonData["fast"][i]));
		}

		return tableList;
	}
}
