/*
 * Shows one square's overlay state. Each mark method activates the object, sets one material
 * (active, team highlight or unselectable) and clears every other state flag. disable clears all
 * flags and hides the object, so at most one state is flagged at a time.
 */
using UnityEngine;

public class GridBlockSelectablePlane : MonoBehaviour {

    public MeshRenderer mesh;
    public Material activeMaterial;
    public Material unselectableHighlightMaterial;
    public Material outOfTackleRangeMaterial;
    public Material lobPassHighlightMaterial;
    public Material groundPassHighlightMaterial;
    public bool isHighlight;
    bool isCurrentlyUnselectable;
    public bool isOutOfTackleRange;
    public bool isGroundPassHighlight;
    public bool isLobPassHighlight;
        
    public GridBlock gridBlock;

    /// <summary>
    /// Forbidden squares never report as unselectable, even when marked so.
    /// </summary>
    public bool isUnselectable() {
        return isCurrentlyUnselectable && !gridBlock.isForbidden();
    }

    public void disable() {
        isHighlight = false;
        isCurrentlyUnselectable = false;
        isOutOfTackleRange = false;
        isGroundPassHighlight = false;
        isLobPassHighlight = false;
        this.gameObject.SetActive(false);
    }

    public void markAsActive() {
        this.gameObject.SetActive(true);
        isHighlight = false;
        isCurrentlyUnselectable = false;
        isOutOfTackleRange = false;
        isGroundPassHighlight = false;
        isLobPassHighlight = false;
        mesh.material = activeMaterial;
    }

    public void markAsHighlight() {
        this.gameObject.SetActive(true);
        isHighlight = true;
        isCurrentlyUnselectable = false;
        isOutOfTackleRange = false;
        isGroundPassHighlight = false;
        isLobPassHighlight = false;
        // The team color comes from gridManager.activeHighlightMaterial, chosen by
        // setMaterialBasedOnTeamColor.
        mesh.material = gridBlock.gridManager.activeHighlightMaterial;
    }

    public void markAsUnselectable() {
        this.gameObject.SetActive(true);
        isHighlight = false;
        isCurrentlyUnselectable = true;
        isOutOfTackleRange = false;
        isGroundPassHighlight = false;
        isLobPassHighlight = false;
        mesh.material = unselectableHighlightMaterial;
    }

}
