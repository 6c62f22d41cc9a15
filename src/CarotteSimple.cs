/*
 * Adds a carrot to the shared stock and destroys the picked-up object; Joueur calls TriggerCarotte
 * when it enters a collider tagged Carotte.
 */
using UnityEngine;

public class CarotteSimple : MonoBehaviour
{
    public GameObject carotteManagerGameObject;
    private CarotteManager carotteManager;

    // Start is called before the first frame update
    void Start()
    {
        carotteManager = carotteManagerGameObject.GetComponent<CarotteManager>();
    }

    public void TriggerCarotte(Collider other)
    {
        carotteManager.AjoutCarotte();
        Destroy(other.gameObject);
    }
}
