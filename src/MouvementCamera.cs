using UnityEngine;

/// <summary>
/// Keeps the camera at a fixed offset from the player, scaled by zoom, and lets the horizontal axis
/// orbit it around the player.
/// </summary>
public class MouvementCamera : MonoBehaviour
{
    public Transform joueur;
    public Vector3 positionCamera;
    public float zoom;

    private float angleCamera;
    private float vitesseRotationCamera = 100f;


    // Start is called before the first frame update
    void Start()
    {
        zoom = 4f;
    }

    // Update is called once per frame
    void Update()
    {
        //changer la position de la camera
        transform.position = joueur.position + positionCamera * zoom;
        transform.LookAt(joueur.position);
        // The angle accumulates across frames, so the orbit persists after the key is released.
        angleCamera = angleCamera - Input.GetAxis("Horizontal") * vitesseRotationCamera * Time.deltaTime;
        // Runs after the position is reset each frame, so the rotation is applied to the fresh
        // offset rather than compounding.
        transform.RotateAround(joueur.position, Vector3.up, angleCamera);
    }
}
