/*
 * Holds one player's editable customization, loaded from a JSONObject and written back as one.
 * configureFromData must run first: it records the loaded stat values, seeds a zero delta per stat
 * (five for a regular player, three for a goalkeeper) and copies name, model and token into the
 * fields that other code edits. toJSONObject then sends the deltas rather than totals, with flags
 * derived from the summed stats and the edited name.
 */
using System.Collections.Generic;
using UnityEngine;


public class PlayerCustomizationData {

	public const int STAT_TYPE_SHOOTING = 0;
	public const int STAT_TYPE_TACKLING = 1;
	public const int STAT_TYPE_PASS_ACCURACY = 2;
	public const int STAT_TYPE_PASS_DISTANCE = 3;
	public const int STAT_TYPE_RUNNING_SPEED = 4;
	/// <summary>
	/// Goalkeeper stat indices reuse 0 to 2 because a goalkeeper's lists hold only three entries.
	/// </summary>
	public const int STAT_TYPE_SAVING_SKILL = 0;
	public const int STAT_TYPE_THROWING_ACCURACY = 1;
	public const int STAT_TYPE_THROWING_DISTANCE = 2;

	public int playerId;
	public string pName;
	public int totalPoints;

	public int modelType;
	public int modifiedModel;
	
	public int tokenType;
	public int modifiedToken;
	
	public List<int> startingPoints = new List<int>();
	public List<int> changedPoints = new List<int>();
	
	public PlayerControl playerInMenu;

	public string modifiedName;

	public bool regularPlayer;

	public void configureFromData (JSONObject data, PlayerControl pc) {
		this.pName = data.GetField("n").str;
		
		this.totalPoints = (int)data.GetField("psptot").f;
		this.playerId = (int)data.GetField("i").f;

		this.modelType = (int)data.GetField("mdt").f;
		this.tokenType = (int)data.GetField("ptt").f;

		// The "gk" flag is negated, so false in the data selects the five-stat layout.
		this.regularPlayer = ! data.GetField("gk").b;

		if (this.regularPlayer) {
			// The order of these Adds fixes each stat's index in both lists, matching the
			// STAT_TYPE constants and the order toJSONObject reads them back.
			this.startingPoints.Add((int)data.GetField("psps").f);
			this.startingPoints.Add((int)data.GetField("pspt").f);
			this.startingPoints.Add((int)data.GetField("pspa").f);
			this.startingPoints.Add((int)data.GetField("pspd").f);
			this.startingPoints.Add((int)data.GetField("pspr").f);
			
			// Deltas start at zero; slider steps raise or lower them per index.
			this.changedPoints.Add (0);
			this.changedPoints.Add (0);
			this.changedPoints.Add (0);
			this.changedPoints.Add (0);
			this.changedPoints.Add (0);
		} else {
			this.startingPoints.Add((int)data.GetField("gss").f);
			this.startingPoints.Add((int)data.GetField("gsta").f);
			this.startingPoints.Add((int)data.GetField("gstd").f);
			
			this.changedPoints.Add (0);
			this.changedPoints.Add (0);
			this.changedPoints.Add (0);
		}

		this.playerInMenu = pc;

		// The edited copies start equal to the loaded values, so anything left untouched is
		// written back unchanged.
		this.modifiedName = pName;
		this.modifiedToken = tokenType;
		this.modifiedModel = modelType;
	}

	public JSONObject toJSONObject(string username) {
		JSONObject obj = new JSONObject();
		
		obj.AddField("i", this.playerId);
		obj.AddField("mdt", this.modifiedModel);
		obj.AddField("ptt", this.modifiedToken);
		
		if (this.regularPlayer) {
			obj.AddField("gk", false);

			// Only the deltas are sent, not starting plus delta.
			obj.AddField("psps", this.changedPoints[0]);
			obj.AddField("pspt", this.changedPoints[1]);
			obj.AddField("pspa", this.changedPoints[2]);
			obj.AddField("pspd", this.changedPoints[3]);
			obj.AddField("pspr", this.changedPoints[4]);
			
			// Example: starting 50 in each of five stats with 10 added to each sums to 300, so
			// "max" is set.
			int numPointsUsed = this.startingPoints[0] + this.changedPoints[0]
									+ (this.startingPoints[1] + this.changedPoints[1])
									+ (this.startingPoints[2] + this.changedPoints[2])
									+ (this.startingPoints[3] + this.changedPoints[3])
									+ (this.startingPoints[4] + this.changedPoints[4]);
			if (numPointsUsed >= 300) {
				obj.AddField("max", "1");
			}
			// "hmn" is set when the name matches none of username plus " 1" to " 5"; for username
			// "abc", "abc 3" sends no flag but "abc 6" does.
			if (this.modifiedName != username + " 1"
				&& this.modifiedName != username + " 2"
				&& this.modifiedName != username + " 3"
				&& this.modifiedName != username + " 4"
				&& this.modifiedName != username + " 5") {
				obj.AddField("hmn", "1");
			}
		} else {
			obj.AddField("gk", true);
			
			obj.AddField("gss", this.changedPoints[0]);
			obj.AddField("gsta", this.changedPoints[1]);
			obj.AddField("gstd", this.changedPoints[2]);

			int numPointsUsed = this.startingPoints[0] + this.changedPoints[0]
				+ (this.startingPoints[1] + this.changedPoints[1])
					+ (this.startingPoints[2] + this.changedPoints[2]);
			if (numPointsUsed >= 300) {
				obj.AddField("max", "1");
			}
			// Goalkeepers are compared against one fixed name instead of the username pattern.
			if (this.modifiedName != "GoalKeeper") {
				obj.AddField("hmn", "1");
			}
		}
		
		obj.AddField("n", this.modifiedName);

		return obj;
	}
	
}
