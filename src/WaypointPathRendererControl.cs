/*
 * Draws a player's planned or in-progress move as a cylinder shaft with a tip, colored to match
 * the move. Each frame Update checks the player control: a set waypoint draws from the player to
 * the waypoint, or to the marked player when marking; a drag in progress draws from the drag
 * origin to the player or ball. When neither holds, the cylinder pieces and line renderers are
 * hidden once and stay hidden until a line is needed again.
 */
using UnityEngine;

public class WaypointPathRendererControl : BasicWaypointPathRendererControl {

	public LineRenderer allLineRenderer;
	public LineRenderer markingPlayerLineRenderer;
	public BasicPlayerControl playerControl;
	public GameObject cylinderLine;
	public GameObject cylinderPoint;
	public Material checkeredMaterial;
	public Material whiteMaterial;
	/// <summary>
	/// Cached color so materials are swapped only when the wanted color changes; -1 forces the
	/// first assignment.
	/// </summary>
	private int currentCylinderColor = -1;
	
	/// <summary>
	/// CHECKERED_COLOR uses the checkered material; any other value uses the white material with
	/// the processor's solid texture for that color.
	/// </summary>
	public void setCylinderColor(int color)
	{
		
		if(color == ClientGameProcessor.CHECKERED_COLOR)
		{
			cylinderLine.GetComponent<Renderer>().material = checkeredMaterial;
			cylinderPoint.GetComponent<Renderer>().material = checkeredMaterial;
		}
		else {
			cylinderLine.GetComponent<Renderer>().material = whiteMaterial;
			cylinderLine.GetComponent<Renderer>().material.mainTexture = playerControl.processor.getSolidTextureColorFor(color);
			cylinderPoint.GetComponent<Renderer>().material = whiteMaterial;
			cylinderPoint.GetComponent<Renderer>().material.mainTexture = playerControl.processor.getSolidTextureColorFor(color);
		}
		currentCylinderColor = color;
	}
	
	public void updateCylinder(Vector3 from,Vector3 to)
	{
		Vector3 localScale = cylinderLine.transform.localScale;
		// Unlike the tutorial arrow there is no pull-back: the shaft spans the whole distance and
		// the tip sits exactly at to.
		float distBetween = Vector3.Distance (from,to) / 2;
		localScale.y = distBetween;
		cylinderLine.transform.localScale = localScale;
		
		cylinderLine.transform.position = from;
		cylinderLine.transform.LookAt(to);
		cylinderLine.transform.Rotate (Vector3.right, 90);
		cylinderLine.transform.Translate (Vector3.up * distBetween);

		
		cylinderPoint.transform.position = from;
		cylinderPoint.transform.LookAt(to);
		cylinderPoint.transform.position = to;
		cylinderPoint.transform.Rotate (Vector3.right, 90);
		cylinderPoint.SetActive(true);
		cylinderLine.SetActive(true);
	}
	
	public override void setMaterialBasedOnTeamColor(int color) {
		
	}
	
	void Update()
	{
		if(playerControl.hasWaypoint || playerControl.displayDraggingLine)
		{
			// Cleared so the hide branch runs again the next time nothing is shown.
			renderersReset = false;
			// Default is the local side's primary team color; passes then override it with white
			// and marking with the checkered color.
			int newColor = playerControl.processor.homeTeamPriColor;
			if(!playerControl.processor.isHomePlayer)
			{
				newColor = playerControl.processor.awayTeamPriColor;
			}
			if(playerControl.hasWaypoint)
			{
				float cylHeight = 0.1f;
				if(playerControl.moveType == MoveIntention.MOVE_TYPE_LOB_PASS || playerControl.moveType == MoveIntention.MOVE_TYPE_GROUND_PASS)
				{
					newColor = ClientGameProcessor.COLOR_WHITE;
				}
				if(playerControl.moveType == MoveIntention.MOVE_TYPE_MARK)
				{
					cylHeight = 0.1f;
					newColor = ClientGameProcessor.CHECKERED_COLOR;
				}
				
				Vector3 cylinderStart = this.gameObject.transform.position;
				// Both ends are set to height 0.1 so the shaft lies flat near the ground.
				cylinderStart.y = cylHeight;
				Vector3 cylinderEnd = playerControl.waypointVector;
				if(playerControl.moveType == MoveIntention.MOVE_TYPE_MARK)
				{
					// For marking, the shaft ends at the marked player's current position instead
					// of the stored waypoint.
					cylinderEnd = playerControl.getMarkingPlayer().transform.position;
				}
				
				cylinderEnd.y = cylHeight;
				updateCylinder(cylinderStart, cylinderEnd);
			}
			else 
			{
				Vector3 cylinderEnd = playerControl.draggingLineOrigin;
				Vector3 cylinderStart = playerControl.transform.position;
				if(playerControl.draggingLineMoveType == MoveIntention.MOVE_TYPE_LOB_PASS
				   || playerControl.draggingLineMoveType == MoveIntention.MOVE_TYPE_GROUND_PASS)
				{
					cylinderStart = playerControl.processor.soccerBallControl.transform.position;
					newColor = ClientGameProcessor.COLOR_WHITE;
				}
				
				if(playerControl.draggingLineMoveType == MoveIntention.MOVE_TYPE_KEEPER_THROW_IN)
				{
					cylinderStart = playerControl.processor.soccerBallControl.transform.position;
				}
				
				// Arguments are reversed, so the shaft starts at the drag origin and the tip sits
				// at the player, or at the ball for passes and keeper throw-ins.
				updateCylinder(cylinderEnd, cylinderStart);	
				
			}
			
			cylinderLine.SetActive(true);
			cylinderPoint.SetActive(true);
			
			if(currentCylinderColor != newColor)
			{
				setCylinderColor(newColor);
			}
			
		}
		else if(!renderersReset)
		{
			resetAllRenderers();
			
		}
	}
	
	/// <summary>
	/// Empties both line renderers and hides the cylinder pieces, then sets renderersReset so
	/// Update skips this until a line is shown again.
	/// </summary>
	public override void resetAllRenderers() {
		allLineRenderer.SetVertexCount(0);
		if(markingPlayerLineRenderer != null)
		{
			markingPlayerLineRenderer.SetVertexCount(0);
		}
		cylinderLine.SetActive(false);
		cylinderPoint.SetActive(false);
		renderersReset = true;
	}
}
