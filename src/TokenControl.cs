/*
 * Colours and positions a player's token. applyTeamColorMaterial sets the team colour plus white
 * and near-black highlight colours, and Update then applies them every frame. While its player
 * holds the ball outside formation mode, the token switches between team colour and white every
 * 0.33 seconds; dragging paints it dark, and otherwise it returns to team colour. Update also pins
 * the rotation to yRot and lifts the token to yExtraHeight once the matching flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class TokenControl : MonoBehaviour {

	public PlayerControl pc;
	public MeshRenderer meshRenderer;

	public float yExtraHeight = 0.35f;

	public float yRot;
	public bool needsRotFixed = false;

	public const int TOKEN_TYPE_DIAMOND = 0;
	public const int TOKEN_TYPE_CIRCLE = 1;
	public const int TOKEN_TYPE_SQUARE = 2;

	public Color hasBallColor1;

	public Color beingDraggedColor;

	private Color finalColor;

	private float secondsPerFlash = 0.33f;

	public bool needsHigherLove = false;

	public bool formationMode = false;

	public float flashStarted;

	public void applyTeamColorMaterial(int color, bool isAIPlayer){

		// Update compares the material against finalColor, which only this method sets.
		finalColor = pc.processor.getSlightlyTransparentColorObjectFor(color);
		meshRenderer.material.color = finalColor;
		
		hasBallColor1 = new Color();
		hasBallColor1.r = 1.0f;
		hasBallColor1.g = 1.0f;
		hasBallColor1.b = 1.0f;
		hasBallColor1.a = 1.0f;
		
		beingDraggedColor = new Color();
		beingDraggedColor.r = 0.1f;
		beingDraggedColor.g = 0.1f;
		beingDraggedColor.b = 0.1f;
		beingDraggedColor.a = 1.0f;
	}

	public void moveToHigherLove(){
		needsHigherLove = true;
	}

	// Update is called once per frame
	void Update () {

		if (needsRotFixed) {
			transform.rotation = Quaternion.Euler(0.0f,yRot,0.0f);	
		}

		if (needsHigherLove) {
			transform.position = new Vector3(transform.position.x, this.yExtraHeight, transform.position.z);
		}

		// Flashes are timed from flashStarted on Time.fixedTime. For example, a flash at 2.0 lets
		// the next toggle happen at 2.33.
		if (!this.formationMode && pc.processor.soccerBallControl.possessingPlayer == pc && Time.fixedTime >= this.flashStarted + this.secondsPerFlash) {
			
			this.flashStarted = Time.fixedTime;
			
			if (meshRenderer.material.color == finalColor) {
				meshRenderer.material.color = hasBallColor1;
			}
			else {
				meshRenderer.material.color = finalColor;
			}
		}
		
		// The drag colour is applied after the flash, so a dragged holder stays dark; the reset
		// below skips holders and dragged tokens.
		if(pc.beingDragged)
		{
			meshRenderer.material.color = beingDraggedColor;
		}
		if (meshRenderer.material.color != finalColor && pc.processor.soccerBallControl.possessingPlayer != pc && !pc.beingDragged) {
			meshRenderer.material.color = finalColor;
		}


	}

	/// <summary>
	/// Any type other than the three constants returns an empty string.
	/// </summary>
	public static string getTextForTokenType(int tokenType, TextTranslator textTranslator)
	{
		var r = string.Empty;

		switch(tokenType)
		{
			case TOKEN_TYPE_DIAMOND:
				r = textTranslator.getTextForKey("TK_TOKEN_TYPE_DIAMOND");
			break;
			case TOKEN_TYPE_CIRCLE:
				r = textTranslator.getTextForKey("TK_TOKEN_TYPE_CIRCLE");
			break;
			case TOKEN_TYPE_SQUARE:
				r = textTranslator.getTextForKey("TK_TOKEN_TYPE_SQUARE");
			break;
		}

		return r;
	}

}
