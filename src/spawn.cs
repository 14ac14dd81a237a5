using UnityEngine;

public class spawn : MonoBehaviour
{
    public GameObject spaws;

    public GameObject objetos;
    


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // W and a left click both spawn a copy at this position and rotation.
        if(Input.GetKeyDown(KeyCode.W))
        {
            Instantiate(spaws , transform.position , transform.rotation);
            
            
        }


        if(Input.GetMouseButtonDown(0))
        {
            Instantiate(spaws , transform.position , transform.rotation);
        // Only the click path hides objetos.
        objetos.SetActive(false);
            
        }
    }
}
