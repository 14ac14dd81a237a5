using UnityEngine;
using UnityEngine.Advertisements;

public class destui : MonoBehaviour
{
    public float desto;
    public float velhocidade;
    // Start is called before the first frame update
    void Start()
    {
        // Only y is set, so it moves straight along y at velhocidade.
        GetComponent<Rigidbody2D>().velocity = new Vector2(0 , velhocidade);
    }

    // Update is called once per frame
    void Update()
    {
        // Each call schedules removal desto seconds later; the first frame's call fires first.
        Destroy(gameObject , desto);
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.CompareTag("balao"))
        {
            Destroy(gameObject);
        }
        if (collision.gameObject.CompareTag("pedeu"))
        {
            Destroy(gameObject);
            // Destroy waits for the end of the frame, so the ad call still runs.
            Advertisement.Show();
        }
    }
}
