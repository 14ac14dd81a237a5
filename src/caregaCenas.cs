using UnityEngine;
using UnityEngine.SceneManagement;
public class caregaCenas : MonoBehaviour
{
    public string nomeDaCena;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void inicio()
    {
        // Single mode unloads the open scenes; the name must be in the build settings.
        SceneManager.LoadScene(nomeDaCena , LoadSceneMode.Single);
    }
}
