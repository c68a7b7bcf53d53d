/*
 * Clicking this object hands a shoot request to the client move collector found on the "Code"
 * object.
 */
using UnityEngine;

public class ShootControl : MonoBehaviour {
    ClientGameProcessor processor;

    void Awake() {
        processor = GameObject.Find("Code").GetComponent<ClientGameProcessor>();
    }

    void OnMouseDown() {
        processor.clientMoveCollector.HandleShootClick ();
    }
}
