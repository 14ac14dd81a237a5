using UnityEngine;

public class cameracolor : MonoBehaviour
{
    public Color color1 = Color.red;
    public Color color2 = Color.blue;
    public float duration = 3.0F;
    public Camera cam;

   
    void Start()
    {
        // Solid colour clearing is what makes backgroundColor show as the sky.
        cam = GetComponent<Camera>();
        cam.clearFlags = CameraClearFlags.SolidColor;
    }

    
    void Update()
    {
        // Pingpong computes a value between 0.0 and 1.0 that
        // continuously goes back and forth over time.
        float t = Mathf.PingPong(Time.time, duration) / duration;
        // duration must stay above zero. With duration 3 and Time.time 4.5, t is 0.5, an even mix.
        cam.backgroundColor = Color.Lerp(color1, color2, t);
    }
}
