/*
 * Plays the death sequence once VieJoueur reports the player dead: it mutes the music, shows the
 * game-over screen and zooms the camera in, then after delai seconds freezes time and shows the
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverManager : MonoBehaviour
{
    public float delai;
    public GameObject gameOverEcran;
    public GameObject gameOverPanel;
    public AudioSource musique;

    public GameObject joueurGameObject;
    private VieJoueur joueur;
    public GameObject cameraGameObject;
    private MouvementCamera cam;

    // Start is called before the first frame update
    void Start()
    {
        joueur = joueurGameObject.GetComponent<VieJoueur>();
        cam = cameraGameObject.GetComponent<MouvementCamera>();
        gameOverEcran.SetActive(false);
        gameOverPanel.SetActive(false);
        // Overrides any inspector value; from the default zoom of 4, the zoom-in reaches 2 after
        // one second, before the 1.1 s delay ends.
        delai = 1.1f;
        
    }

    // Update is called once per frame
    void Update()
    {
        
        if (joueur.joueurEstMort == true)
        {
            musique.mute = true;
            delai = delai - Time.deltaTime;
            cam.zoom = cam.zoom - Time.deltaTime * 2f;

            gameOverEcran.SetActive(true);

            if (cam.zoom <= 2f)
            {
                cam.zoom = 2f;
            }
        }

        if (delai <= 0f)
        {
            Time.timeScale = 0;
            gameOverPanel.SetActive(true);
        }
        
    }

    
}
