using UnityEngine;

/// <summary>
/// Raises the door by 3 and shrinks its Z scale by 2.5 once exactly four keys have been found.
/// </summary>
public class OuverturePortes : MonoBehaviour
{
    private float positionY;
    private float scaleZ;
    private float changementHauteur = 3f;
    private float changementTaille = -2.5f;

    public GameObject cleManagerGameObject;
    private CleManager cleManager;


    // Start is called before the first frame update
    void Start()
    {
        // The original Y position and Z scale are cached so the opened pose is absolute and does
        // not keep growing each frame.
        positionY = transform.position.y;
        scaleZ = transform.localScale.z;
        cleManager = cleManagerGameObject.GetComponent<CleManager>();
    }

    // Update is called once per frame
    void Update()
    {

        //change la hauteur et la taille de la porte quand les 4 clés sont trouvées
        if (cleManager.cleTrouvee == 4)
        {
            transform.position = new Vector3(transform.position.x, positionY + changementHauteur ,transform.position.z);
            transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, scaleZ + changementTaille);
        }
        
    }
}
