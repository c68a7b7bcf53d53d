/*
 * Holds the label, icon, button and boost type of one list entry.
 */
using UnityEngine.UI;
using UnityEngine;


public class BoostStorePageButton : MonoBehaviour {
    public const float MIN_HEIGHT = 75;
    public Text text;
    public Image boostIcon;
    public Button button;
    public int boostType;
}
