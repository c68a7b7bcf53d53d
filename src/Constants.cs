/// <summary>
/// Camera modes of MasterCameraControl. Each value is a V2CameraPosition key and the index into
/// MasterCameraControl.v2CamPositions.
/// </summary>
public static class Constants {
    public enum CAMERA_POSITIONS_ID {
        lobby = V2CameraPosition.V2CameraPositionKey_MenuCam,
        inGameTurn = V2CameraPosition.V2CameraPositionKey_InGameTurnCam,
        tttInGameTurn = V2CameraPosition.V2CameraPositionKey_InGameRenderingSideLineCam,
        ballCam = V2CameraPosition.V2CameraPositionKey_InGameBallCam,
        shootCam = V2CameraPosition.V2CameraPositionKey_InGameShootHomeCam,
        tttShootCam = V2CameraPosition.V2CameraPositionKey_InGameShootAwayCam
    }
}
