/// <summary>
/// Describes one player's intended action as a move-type code, the acting player and a target grid
/// block, and packs it into a compact JSON object with short keys. GetJSONForTransport reads the
/// player's stats when it is called, so the output shows the player's state at that moment.
/// </summary>
public class MoveIntention  {
	 public const int MOVE_TYPE_NONE = -1;
	 public const int  MOVE_TYPE_MOVE = 0;
	 public const int MOVE_TYPE_LOB_PASS = 1;
	 public const int  MOVE_TYPE_GROUND_PASS = 3;
	 public const int  MOVE_TYPE_SHOOT = 4;
	 public const int  MOVE_TYPE_KEEPER_THROW_IN = 5;
	 public const int  MOVE_TYPE_MARK = 6;
	 public const int  MOVE_TYPE_COMBO = 7;
	
	public int moveType;
	public int shootDirection;
	public int distanceToGoal;
	public PlayerControl player;
	public GridBlock dest;
	public int finalRow, finalCol;
	
	public MoveIntention () {
	}
	
	public MoveIntention (int moveType, PlayerControl playerControl, GridBlock dest) {
		this.dest = dest;
		this.player = playerControl;
		this.moveType = moveType;
	}
	
	public virtual JSONObject GetJSONForTransport () {
		JSONObject output = new JSONObject ();
		output.AddField ("pi", player.id); //player id
		output.AddField ("pt", player.playerType); //player type
		output.AddField ("mvt", moveType); //move type
		
		// A ground pass adds pass accuracy, and a shot or combo adds shooting points. Other types
		// add no stat.
		if (moveType == MoveIntention.MOVE_TYPE_GROUND_PASS) {
			output.AddField ("pspa", player.statPointsPassAccuracy);
		}
		else if (moveType == MoveIntention.MOVE_TYPE_SHOOT
		        || moveType == MoveIntention.MOVE_TYPE_COMBO) {
			output.AddField ("psps", player.statPointsShooting);
		}
		
		if (moveType == MoveIntention.MOVE_TYPE_SHOOT) {
			output.AddField ("dtg", distanceToGoal);
			output.AddField ("sd", shootDirection);
		}
		else if (moveType == MoveIntention.MOVE_TYPE_MARK) {
			output.AddField ("mpi", player.getMarkingPlayer ().id);
			output.AddField ("md", player.GetMovementRange ());
		}
		else {
			output.AddField ("dc", dest.col);
			output.AddField ("dr", dest.row);
		}
		
		return output;
	}
}
