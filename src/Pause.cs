/*
 * Toggles pause with Escape, which is refused once the player is dead or the victory canvas is
 * showing; JoueurDeplacement ignores clicks while the pause canvas is active.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{
    public Transform canvasPause;
    public Transform canvasVictoire;

    public GameObject joueurGameObject;
    private VieJoueur joueur;

    // Start is called before the first frame update
    void Start()
    {
        joueur = joueurGameObject.GetComponent<VieJoueur>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && joueur.joueurEstMort == false && canvasVictoire.gameObject.activeInHierarchy == false)
        {
            PauseJeu();
        }
    }

    public void PauseJeu()
    {
        // The canvas state is the only pause flag, so each call flips it; a timeScale of 0 stops
        // every deltaTime-driven countdown.
        if (canvasPause.gameObject.activeInHierarchy == false)
        {
            canvasPause.gameObject.SetActive(true);
            Time.timeScale = 0;
        }

        else
        {
            canvasPause.gameObject.SetActive(false);
            Time.timeScale = 1;
        }
    }
}
