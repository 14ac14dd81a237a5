using UnityEngine;
using UnityEngine.SceneManagement;
public class gameover : MonoBehaviour
{
    public string nomeDaCena;
    public GameObject objetos;
    public GameObject objetos2;
    public GameObject objetos3;
    public GameObject objetos4;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.CompareTag("pon"))
        {
           
            // One object shown, three hidden; pont.zeraospons sets the opposite states. All four
            // must be assigned.
            objetos.SetActive(true);
            objetos2.SetActive(false);
            objetos3.SetActive(false);
            objetos4.SetActive(false);
        }
    }

}
