using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the keys found and displays the count out of 4.
/// </summary>
public class CleManager : MonoBehaviour
{
    public int cleTrouvee;
    private Text textCle;
    // Start is called before the first frame update
    void Start()
    {
        textCle = GetComponent<Text>();
        cleTrouvee = 0;
    }

    // Update is called once per frame
    void Update()
    {
        textCle.text = cleTrouvee + "/4";
    }

    public void AjoutCle()
    {
        // Nothing caps the count; the doors open only at exactly 4.
        cleTrouvee = cleTrouvee + 1;
    }

}
