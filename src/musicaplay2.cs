using UnityEngine;

public class musicaplay2 : MonoBehaviour
{
    public GameObject objetos1;
    public GameObject objetos2;
    public GameObject objetos3;
    public GameObject objetos4;
    public bool sim;
    public bool nao;

   
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Each state switches just two objects; the other two keep their last state.
        if(sim == true)
        {
            nao = false;
            objetos2.SetActive(false);
            objetos3.SetActive(true);
        }

        if(sim == false)
        {
            nao = true;
            objetos1.SetActive(true);
            objetos4.SetActive(false);
        }
    }

    public void musica1()
    {
        // Update keeps nao opposite to sim, so this flips the setting.
        sim = nao;
    }

    
}
