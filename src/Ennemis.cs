/*
 * Damages the player while they stand in this enemy's trigger, in one of three ways chosen in the
 * inspector. OnTriggerEnter and OnTriggerExit set a contact flag for objects tagged Player, and
 * Update reads that flag each frame to apply damage through VieJoueur.
 */
using UnityEngine;

public class Ennemis : MonoBehaviour
{
    public enum mortT { mortInstantannee, dommageImportant, dommageProgressif }

    public mortT typeDeBlessure;
    public float vitesseDAttaque = 1f;

    private bool collisionEnnemiJoueur;
    private float delaiAttaque;

    public GameObject joueurGameObject;
    private VieJoueur joueur;

    // Start is called before the first frame update
    void Start()
    {
        joueur = joueurGameObject.GetComponent<VieJoueur>();
        delaiAttaque = vitesseDAttaque;

    }

    // Update is called once per frame
    void Update()
    {
        switch (typeDeBlessure)
        {
            case mortT.mortInstantannee:
                if (collisionEnnemiJoueur)
                {
                    // Costs six hearts on every frame of contact; VieJoueur clamps vie to the
                    // slider's minimum, and EnleveVie does nothing in energy mode.
                    joueur.EnleveVie(6);
                }
                break;

            case mortT.dommageImportant:
                // The countdown runs even without contact, so the first touch after a pause hits
                // at once; with vitesseDAttaque at 1, contact costs one heart per second.
                delaiAttaque = delaiAttaque - Time.deltaTime;
                if (collisionEnnemiJoueur && delaiAttaque < 0f)
                {
                    delaiAttaque = vitesseDAttaque;
                    joueur.EnleveVie(1);
                }

                break;

            case mortT.dommageProgressif:
                if (collisionEnnemiJoueur && !joueur.energieMode)
                {
                    // Writes vie directly, so the energy check is repeated here: 0.2 per second,
                    // or one heart every five seconds.
                    joueur.vie = joueur.vie - Time.deltaTime / 5;
                }

                break;

            default:
                break;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            collisionEnnemiJoueur = true;
        }
        
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            collisionEnnemiJoueur = false;
        }
        
    }

}
