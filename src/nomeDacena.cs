using UnityEngine;
using UnityEngine.UI;

public class nomeDacena : MonoBehaviour
{
    public Text TexRecord;
    public Text TexRecord2;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Read every frame; GetInt gives 0 until a record has been saved.
        TexRecord.text = PlayerPrefs.GetInt("record").ToString();
        TexRecord2.text = PlayerPrefs.GetInt("record").ToString();
    }
}
