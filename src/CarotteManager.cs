using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the carrot count and shows it in the attached Text every frame.
/// </summary>
public class CarotteManager : MonoBehaviour
{
    public int carotteStock;
    private Text textCarotte;

    // Start is called before the first frame update
    void Start()
    {
        textCarotte = GetComponent<Text>();
        carotteStock = 0;
    }

    // Update is called once per frame
    void Update()
    {
        textCarotte.text = "" + carotteStock;
    }

    public void AjoutCarotte()
    {
        carotteStock = carotteStock + 1;
    }

    /// <summary>
    /// The caller must check that the stock is positive; this method does not clamp at zero.
    /// </summary>
    public void UtiliserCarotte()
    {
        carotteStock = carotteStock - 1;
    }
}
