/*
 * Drives a Rigidbody2D from the A, D and Space keys and from flags that the public methods set and
 * clear. Jumping through a flag is allowed only while polos is true, and the collision callbacks
 * keep polos in step with contact against objects tagged "chau".
 */
using UnityEngine;

public class move : MonoBehaviour
{
    public float direita;
    public float esqueda;
    public float pulo;
    public bool esquedas; 
    public bool direitas; 
    public bool polo;
    public bool polos;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Each branch replaces the whole velocity, so a later branch in this order wins, and a
        // sideways move zeroes the vertical speed; holding D and A together ends with esqueda.
        if( Input.GetKey(KeyCode.D))
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(direita , 0);
        }
        if( Input.GetKey(KeyCode.A))
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(esqueda , 0);
        }
        // This keyboard jump does not check polos, unlike the flag jump below.
        if(Input.GetKeyDown(KeyCode.Space))
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2 (0 , pulo);

        }

        if(esquedas)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(esqueda , 0);
        }

        if(direitas)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2 (direita , 0);
        }

        // The flag jump needs both polo and polos, and it is reapplied every frame while both stay
        // true.
        if(polo)
        {
            if(polos)
            {
               GetComponent<Rigidbody2D>().velocity = new Vector2 (0 , pulo); 
            }
        }


    }

    void OnTriggerEnter2D(Collider2D collision)
    {
           
            

            if(collision.gameObject.CompareTag("muedas"))
            {
                Destroy(collision.gameObject);
            }
            
            Debug.Log("sim" + collision.gameObject.tag);
        
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.CompareTag("chau"))
        {
            polos = true;
        }
        
            Debug.Log("sim" + collision.gameObject.tag);
    }
     void OnCollisionExit2D(Collision2D collision)
    {
        if(collision.gameObject.CompareTag("chau"))
        {
            polos = false;
        }
        
        
    }

    /// <summary>
    /// These methods come in set and clear pairs; while esquedas or direitas stays true, the
    /// velocity is reapplied every frame.
    /// </summary>
    public void esqued()
    {
        esquedas = true;
    }

    public void esqueds()
    {
        esquedas = false;
    }
    public void direit()
    {
        direitas = true;
    }

    public void direits()
    {
        direitas = false;
    }
    public void puloss()
    {
        polo = true;
    }

    public void pulosls()
    {
        polo = false;
    }
}
