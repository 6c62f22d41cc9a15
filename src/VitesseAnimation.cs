using UnityEngine;

/// <summary>
/// Sets the playback speed of the clip whose name matches this GameObject's name.
/// </summary>
public class VitesseAnimation : MonoBehaviour
{
    public Animation anim;
    public float vitesse = 0.4f;
    
    // Start is called before the first frame update
    void Start()
    {
        // The indexer needs a clip named like the GameObject on this Animation component.
        anim[anim.name].speed = vitesse;
    }

}
