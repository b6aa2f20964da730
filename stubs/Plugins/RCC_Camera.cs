// Stands in for Realistic Car Controller's RCC_Camera: it only keeps which camera mode is on;
// nothing is rendered here.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public enum CameraMode { TPS, FPS, WHEEL, FIXED, TOP }

    public CameraMode cameraMode = CameraMode.TPS;

    /// <summary>
    /// Steps to the next camera mode, from the last back to the first.
    /// </summary>
    public void ChangeCamera()
    {
        cameraMode = (CameraMode)(((int)cameraMode + 1) % System.Enum.GetValues(typeof(CameraMode)).Length);
    }
}
