using UnityEngine;

/// <summary>
/// Routes pickup triggers to the carrot or key handler by tag.
/// </summary>
public class Joueur : MonoBehaviour
{
    public GameObject carotteGameObject;
    private CarotteSimple carotte;
    public GameObject cleGameObject;
    private Cle cle;

    // Start is called before the first frame update
    void Start()
    {
        // One shared handler each; the collider passed in identifies which pickup to destroy.
        carotte = carotteGameObject.GetComponent<CarotteSimple>();
        cle = cleGameObject.GetComponent<Cle>();
    }

    //détection si le joueur passe par un object "pick up"
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Carotte"))
        {
            carotte.TriggerCarotte(other);
        }
        if (other.CompareTag("Cle"))
        {
            cle.TriggerCle(other);
        }
    }

    
}
