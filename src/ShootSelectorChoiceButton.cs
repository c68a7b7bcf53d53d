/*
 * When this object's collider is clicked, Unity calls OnMouseDown, which passes the button's
 * direction code to the linked shoot selector.
 */
using UnityEngine;

public class ShootSelectorChoiceButton : MonoBehaviour {

    public const int DIRECTION_LEFT = 0;
    public const int DIRECTION_MIDDLE = 1;
    public const int DIRECTION_RIGHT = 2;
    public const int DIRECTION_LEFT_MISS = 3;
    public const int DIRECTION_MIDDLE_MISS = 4;
    public const int DIRECTION_RIGHT_MISS = 5;

    public ShootSelectorControl shootControl;
    /// <summary>
    /// Holds one of the direction codes above; it defaults to the middle direction.
    /// </summary>
    public int dir = DIRECTION_MIDDLE;

    void OnMouseDown() {
        shootControl.userSelectedDirection (dir);
    }
		
}
