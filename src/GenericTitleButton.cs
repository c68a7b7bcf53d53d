/*
 * Holds a button with label, highlight and starred icons, plus minimum heights for plain rows and
 * taller friend rows, each with a padded variant.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GenericTitleButton : MonoBehaviour {
    public const float MIN_HEIGHT = 50;
    public const float MIN_HEIGHT_WITH_PADDING = 70;
    //include starred
    public const float MIN_HEIGHT_STEAM_FRIEND = 110;
    public const float MIN_HEIGHT_STEAM_FRIEND_PADDING = 125;
    public Button button;
    public Text buttonText;
    public Image highlightIcon;
    public Image starredIcon;
}
