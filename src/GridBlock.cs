/*
 * Represents one pitch square with its column, row, selectable and forbidden flags, and a flashing
 * overlay. Forbidden wins over selectable: SetSelectable can never make a forbidden square
 * selectable. It also shows or hides selectablePlane to match. While flashing, Update toggles the
 * flash overlay every 0.33 seconds of fixed time.
 */
using UnityEngine;

public class GridBlock : MonoBehaviour {

    public ClientMoveCollector clientMoveCollector;
    public GridManager gridManager;
    
    public bool hovering;
       
    public int col;
    public int row;

    private bool selectable;
    private bool forbiddenGrid;

    private bool flash;
    private float flashStarted;

    public GridBlockSelectablePlane selectablePlane;
    public MeshRenderer activeMeshRenderer;
    public MeshRenderer grassRenderer;
    public MeshRenderer flashRenderer;

    private float secondsPerFlash = 0.33f;

    /// <summary>
    /// Overwrites any inspector-assigned references with the components on the "Code" object.
    /// </summary>
    void Awake() {
        GameObject Code = GameObject.Find("Code");
        gridManager = Code.GetComponent<GridManager>();
        clientMoveCollector = Code.GetComponent<ClientMoveCollector>();
    }

    public bool IsSelectable() {

        return selectable;
    }

    public bool isForbidden() {
        return forbiddenGrid;
    }

    public void SetAsForbidden(bool state) {
        forbiddenGrid = state;
    }

    public void SetSelectable(bool newState) {

        selectable = newState;

        // Forces forbidden squares to stay unselectable regardless of the requested state.
        if (forbiddenGrid) {
            selectable = false;
        }

        if (selectable) {
            selectablePlane.markAsActive();
        } else {
            selectablePlane.disable();
        }
    }

    public void setFlash(bool newState) {
        flash = newState;
        // Resets the timer, so the first toggle comes 0.33 s after enabling. Disabling hides the
        // overlay at once.
        flashStarted = Time.fixedTime;
        
        if (!flash) {
            flashRenderer.gameObject.SetActive(false);
        }
    }

    void Update() {
        // Time.fixedTime advances in physics steps, so toggles land on fixed-step boundaries
        // rather than exactly every 0.33 s.
        if (flash && Time.fixedTime >= (flashStarted + secondsPerFlash)) {
            flashStarted = Time.fixedTime;

            if (flashRenderer.gameObject.activeSelf) {
                flashRenderer.gameObject.SetActive(false);
            } else {
                flashRenderer.gameObject.SetActive(true);
            }
            
        }
    }

}
