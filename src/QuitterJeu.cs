/*
 * Quits the application; in the Unity editor this call has no effect.
 */
using UnityEngine;

public class QuitterJeu : MonoBehaviour
{
    public void Quit()
    {
        Application.Quit();
        
    }
}
