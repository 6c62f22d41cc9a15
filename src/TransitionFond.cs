using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the attached Image from transparent to white after the player dies, at one alpha unit per
/// second.
/// </summary>
public class TransitionFond : MonoBehaviour
{
    private float alphaImage;

    public GameObject joueurGameObject;
    private VieJoueur joueur;

    // Start is called before the first frame update
    void Start()
    {
        joueur = joueurGameObject.GetComponent<VieJoueur>();
        alphaImage = 0f;
    }

    // Update is called once per frame
    void Update()
    {
        if (joueur.joueurEstMort)
        {
            // The alpha from the previous frame is applied first, so the first frame of the fade
            // is fully transparent.
            GetComponent<Image>().color = new Color(1, 1, 1, alphaImage);
            
            alphaImage += Time.deltaTime;

            if (alphaImage >= 1f)
            {
                alphaImage = 1f;
            }

        }
    }
}
