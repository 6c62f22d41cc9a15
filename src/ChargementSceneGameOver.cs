/*
 * Reloads the active scene by build index, restarting the current level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChargementSceneGameOver : MonoBehaviour
{
    public void ChargementScene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}
