/*
 * Loads the scene following the active one in build order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChargementSceneSuivante : MonoBehaviour
{
    public void ChargementScene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
