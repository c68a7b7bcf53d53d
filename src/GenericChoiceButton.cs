/*
 * Holds a button, its label and highlight icon, plus a minimum height.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GenericChoiceButton : MonoBehaviour{
    public const float MIN_HEIGHT = 100;
    public Button button;
    public Text buttonText;
    public Image highlightIcon;
}
