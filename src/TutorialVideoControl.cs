/*
 * A MonoBehaviour holding only an empty explicit constructor and no behavior.
 */
using UnityEngine;

public class TutorialVideoControl : MonoBehaviour
{
	public TutorialVideoControl ()
	{
	}
}
