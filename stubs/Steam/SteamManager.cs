// Stands in for SteamManager, the Steamworks.NET behaviour that starts the Steam client: here Steam is always ready.
using UnityEngine;

public class SteamManager : MonoBehaviour {
    public static bool Initialized { get { return true; } }
}
