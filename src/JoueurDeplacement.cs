using UnityEngine;

/// <summary>
/// Click-to-move: the left mouse button sends the NavMeshAgent to the clicked point on the allowed
/// layers.
/// </summary>
public class JoueurDeplacement : MonoBehaviour
{
    public Camera cam;
    public LayerMask zoneAutorisee;
    public Transform canvasPause;
    

    private RaycastHit zoneTouchee;
    /// <summary>
    /// The field is static, so it is shared by every instance, and the last one to start wins.
    /// </summary>
    private static Animator anim;

    
    private UnityEngine.AI.NavMeshAgent joueurNavigation;

    private VieJoueur joueur;
    
    // Start is called before the first frame update
    void Start()
    {
        joueur = GetComponent<VieJoueur>();
        joueurNavigation = GetComponent<UnityEngine.AI.NavMeshAgent>();
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        //si le jeu n'est pas en pause et le clic est sur la zone autorisé le joueur bouge
        if (Input.GetMouseButtonDown(0) && canvasPause.gameObject.activeInHierarchy == false)
        {
            Ray ray = cam.ScreenPointToRay(Input.mousePosition);
            anim.SetBool("joueurAttend", false);
            // Only hits on the zoneAutorisee layers move the player; other clicks still clear the
            // waiting flag.
            if (Physics.Raycast(ray, out zoneTouchee, Mathf.Infinity, zoneAutorisee))
            {
                
                anim.SetBool("joueurMarche", true);
                Bouger(zoneTouchee.point);
            }
        }

        // Keeps the last hit point, so the check below runs every frame against the last click.
        //le joueur est arrivé au point cliqué, il attend
        // Within 0.1 on the ground plane, as the agent stops near the point, not exactly on it.
        Vector3 ecart = zoneTouchee.point - transform.position;
        if (new Vector3(ecart.x, 0f, ecart.z).magnitude < 0.1f)
        {
            anim.SetBool("joueurMarche", false);
            anim.SetBool("joueurAttend", true);
        }

        // Placed last so the death state overrides the walk and idle flags set above.
        if (joueur.joueurEstMort == true)
        {
            anim.SetBool("joueurMort", true);
            anim.SetBool("joueurMarche", false);
            anim.SetBool("joueurAttend", false);
        }
    }

    public void Bouger(Vector3 pointClique)
    {
        // Movement is blocked after death, even if a click is still raycast.
        if (joueur.joueurEstMort == false)
        {
            joueurNavigation.SetDestination(pointClique);
        }
    }
}
