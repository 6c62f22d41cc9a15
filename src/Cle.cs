/*
 * Handles a key pickup called from Joueur: it counts the key in CleManager, whose total of 4 opens
 * the doors, heals one heart and destroys the key object.
 */
using UnityEngine;

public class Cle : MonoBehaviour
{
    public GameObject joueurGameObject;
    private VieJoueur joueur;
    public GameObject cleManagerGameObject;
    private CleManager cleManager;

    void Start()
    {
        joueur = joueurGameObject.GetComponent<VieJoueur>();
        cleManager = cleManagerGameObject.GetComponent<CleManager>();
    }

    public void TriggerCle(Collider other)
    {
        cleManager.AjoutCle();
        joueur.RendVie(1);
        Destroy(other.gameObject);
    }

    

    
}
