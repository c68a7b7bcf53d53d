/// <summary>
/// Describes a keeper throw-in move. The constructor fixes the move type and stores the target
/// cell, keeper id, accuracy and goalkeeper player id; GetJSONForTransport writes these under "dr",
/// "dc", "ki", "gsta" and "gkid" beside "mvt".
/// </summary>
public class ThrowInIntention : MoveIntention
{
	int targetCol;
	int targetRow;

	int keeperId;
	int throwingAccuracy;

	int goalKeeperPlayerId;
	
	public ThrowInIntention(int targetCol,int targetRow,int keeperId,int throwingAccuracy,int goalKeeperPlayerId)
	{
		moveType = MOVE_TYPE_KEEPER_THROW_IN;
		this.targetCol = targetCol;
		this.targetRow = targetRow;	

		this.keeperId = keeperId;
		this.throwingAccuracy = throwingAccuracy;

		this.goalKeeperPlayerId = goalKeeperPlayerId;
	}

	public override JSONObject GetJSONForTransport ()
	{
		JSONObject result = new JSONObject();
		result.AddField("mvt",moveType);	
		
		result.AddField("dr",targetRow);	
		result.AddField("dc",targetCol);	

		result.AddField("ki",keeperId);	
		result.AddField("gsta",throwingAccuracy);	

		result.AddField("gkid",goalKeeperPlayerId);
		
		return result;
	}
}
