using UnityEngine;
 
/// <summary>
/// Shakes the camera while the static shake value is positive; any script can start a shake by
/// setting it.
/// </summary>
public class CameraShake : MonoBehaviour {
     
    public Transform camTransform;     //  Your Camera
 
     public static float shake=0;          //  0 for nothing, 1 for shaking
    public float shakeAmount = 0.7f;    //  Amount of screenshake. Adjust according to needs.
    public float decreaseFactor = 1.0f; //  Adjust until it looks nice.
     
    Vector3 originalPos;                //  Camera's position at start
     
    void Awake()
    {
        if (camTransform == null)
        {
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }
    }
 
    /// <summary>
    /// Rest position is captured on enable, so moving the camera while enabled is overwritten every
    /// frame.
    /// </summary>
    void OnEnable()
    {
        originalPos = camTransform.localPosition;
    }
 
    void Update()
    {
        if (shake>0)
        {
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
            // With decreaseFactor 1, a shake of 1 lasts about one second and 0.8 about 0.8 s at
            // normal time scale.
            shake -= Time.deltaTime * decreaseFactor;
		
        }
        else
        {
            // Clamps a negative leftover to zero and snaps the camera back to its rest position.
            shake = 0f;
            camTransform.localPosition = originalPos;
        }
    }
}
