/*
 * Replaces the current scene with the one named menuPrincipal when called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChargementMenu : MonoBehaviour
{
    public void ChargementSceneMenu()
    {
        SceneManager.LoadScene("menuPrincipal");
    }
}
