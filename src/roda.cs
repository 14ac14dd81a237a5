using UnityEngine;

public class roda : MonoBehaviour
{
    public float xAngle;
    public float yAngle;
    public float zAngle;
    public GameObject cube2;
    public float turnSpeed;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
       // The three angles are degrees per frame; only turnSpeed is scaled by frame time.
       cube2.transform.Rotate( xAngle, yAngle, zAngle + turnSpeed * Time.deltaTime);
       
        
    }

    
 }
