/*
 * Holds a camera-position key together with the field of view and near clip plane that go with it.
 */
using UnityEngine;

public class V2CameraPosition : MonoBehaviour {
    /// <summary>
    /// Keys run from 0 to 13 with no gaps; 9 is still defined, so the keys above it keep their
    /// values.
    /// </summary>
    public const int V2CameraPositionKey_MenuCam = 0;
    public const int V2CameraPositionKey_FormationsCam = 1;
    public const int V2CameraPositionKey_CustomPlayers1 = 2;
    public const int V2CameraPositionKey_CustomPlayers2 = 3;
    public const int V2CameraPositionKey_CustomPlayers3 = 4;
    public const int V2CameraPositionKey_CustomPlayers4 = 5;
    public const int V2CameraPositionKey_CustomPlayers5 = 6;
    public const int V2CameraPositionKey_CustomPlayers6 = 7;
    public const int V2CameraPositionKey_InGameTurnCam = 8;
    //Not in use any longer
    public const int NOTINUSEV2CameraPositionKey_InGameRenderingTopDownCam = 9;
    public const int V2CameraPositionKey_InGameRenderingSideLineCam = 10;
    public const int V2CameraPositionKey_InGameBallCam = 11;
    public const int V2CameraPositionKey_InGameShootHomeCam = 12;
    public const int V2CameraPositionKey_InGameShootAwayCam = 13;
    
    public float targetFieldOfView;
    /// <summary>
    /// Defaults to 0, the same value as V2CameraPositionKey_MenuCam.
    /// </summary>
    public int key = 0;
    public float targetNearClipPlane;
}
