/*
 * Ends the level when the player enters this trigger: it freezes time, mutes the music and shows
 * the victory screen hidden at start.
 */
using UnityEngine;

public class Victoire : MonoBehaviour
{
    public GameObject victoireEcran;
    public AudioSource musique;

    void Start()
    {
        victoireEcran.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            Time.timeScale = 0;
            musique.mute = true;
            victoireEcran.SetActive(true);

        }

    }
}
