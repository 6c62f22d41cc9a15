// Stands in for the Unity engine, which is not rebuilt here: the build list and the loading of
// its scenes.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// A scene of the build list.
    /// </summary>
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    /// <summary>
    /// Loads the scenes of the build list, which the host sets, at the start of the next frame.
    /// </summary>
    public static class SceneManager
    {
        public static List<(string nom, Action construire)> listeScenes = new List<(string nom, Action construire)>();
        private static int active = -1;
        private static int enAttente = -1;

        public static void LoadScene(string sceneName)
        {
            Demander(listeScenes.FindIndex(scene => scene.nom == sceneName), sceneName);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Demander(sceneBuildIndex, sceneBuildIndex);
        }

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = active, name = listeScenes[active].nom };
        }

        private static void Demander(int index, object scene)
        {
            if (index < 0 || index >= listeScenes.Count)
            {
                Console.Error.WriteLine("Scene " + scene + " is not in the build list: nothing is loaded.");
                return;
            }
            enAttente = index;
        }

        /// <summary>
        /// The current scene's objects go and the requested scene is built.
        /// </summary>
        internal static void ChargerEnAttente()
        {
            if (enAttente < 0)
            {
                return;
            }
            active = enAttente;
            enAttente = -1;
            Moteur.objets.Clear();
            Moteur.contacts.Clear();
            listeScenes[active].construire();
        }
    }
}
