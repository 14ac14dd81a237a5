/*
 * Counts collisions with objects tagged "pon" in two counters and shows both in text fields every
 * frame. The highest value of pontos is kept in PlayerPrefs under "record". zeraospons resets both
 * counters and swaps which objects are shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class pont : MonoBehaviour
{
    public Text pontoTextos;
    public Text pontoTextos2;
    public int pontos;
    public int pontos2;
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
        pontoTextos.text = "" + pontos;
        pontoTextos2.text = "" + pontos2;
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
      

            if(collision.gameObject.CompareTag("pon"))
            {
              pontos++;
              // GetInt returns 0 when "record" was never saved, so the first point is stored as a
              // record of 1.
              if(pontos > PlayerPrefs.GetInt("record"))
              {
                  PlayerPrefs.SetInt("record" , pontos);
              }  
              
            }

             if(collision.gameObject.CompareTag("pon"))
            {
              pontos2++;  
              
            }

            

    }

    public void zeraospons()
    {
        pontos = 0;
        pontos2 = 0;
            objetos.SetActive(false);
            objetos2.SetActive(true);
            objetos3.SetActive(true);
            objetos4.SetActive(true); 
    }
}
