/*
 * Zooms the camera out while the player is inside this trigger zone and back in after leaving, by
 * easing MouvementCamera.zoom at 2 units per second between 4 and 6.5.
 */
using UnityEngine;

public class ZoomVille : MonoBehaviour
{
    private bool zoneVille;

    public GameObject joueurGameObject;
    private VieJoueur joueur;
    public GameObject cameraGameObject;
    private MouvementCamera cam;

    // Start is called before the first frame update
    void Start()
    {
        joueur = joueurGameObject.GetComponent<VieJoueur>();
        cam = cameraGameObject.GetComponent<MouvementCamera>();
    }

    // Update is called once per frame
    void Update()
    {
        // Skipped after death so it does not fight GameOverManager's zoom toward 2.
        if (!joueur.joueurEstMort)
        {
            if (zoneVille)
            {
                // From 4, reaching the 6.5 cap takes 1.25 seconds.
                cam.zoom = cam.zoom + Time.deltaTime * 2f;
                if (cam.zoom >= 6.5f)
                {
                    cam.zoom = 6.5f;
                }
            }
            else
            {
                // Also runs outside the zone, holding zoom at 4, the value MouvementCamera starts
                // with.
                cam.zoom = cam.zoom - Time.deltaTime * 2f;
                if (cam.zoom <= 4f)
                {
                    cam.zoom = 4f;
                }
            }
        }
        
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            zoneVille = true;
        }
        
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            zoneVille = false;
        }
        
    }
}
