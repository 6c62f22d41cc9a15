// Stands in for the Unity engine, which is not rebuilt here: the player loop that runs the frames
// of the current scene, with the time, the input and the physics that the game's scripts read.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// The player loop: the host calls Avancer once a frame.
    /// </summary>
    public static class Moteur
    {
        internal static List<GameObject> objets = new List<GameObject>();
        internal static List<Object> detruits = new List<Object>();
        internal static HashSet<(BoxCollider, BoxCollider)> contacts = new HashSet<(BoxCollider, BoxCollider)>();

        /// <summary>
        /// Runs one frame that lasts duree seconds of the host's time.
        /// </summary>
        public static void Avancer(float duree)
        {
            Time.dureeImage = duree;
            SceneManager.ChargerEnAttente();
            foreach (MonoBehaviour script in Scripts().Where(s => !s.demarre))
            {
                script.demarre = true;
                Appeler(script, "Start");
            }
            foreach (GameObject objet in Actifs())
            {
                NavMeshAgent agent = objet.GetComponent<NavMeshAgent>();
                if (agent != null && agent.enabled)
                {
                    agent.Avancer();
                }
            }
            Declencher();
            foreach (MonoBehaviour script in Scripts())
            {
                Appeler(script, "Update");
            }
            // Only destroyed GameObjects leave the list, and their children stay; Unity also
            // removes destroyed components and destroys children with their parent.
            objets.RemoveAll(objet => detruits.Contains(objet));
            detruits.Clear();
            Input.Relacher();
        }

        internal static List<GameObject> Actifs()
        {
            return objets.Where(objet => objet.activeInHierarchy).ToList();
        }

        private static List<MonoBehaviour> Scripts()
        {
            return Actifs().SelectMany(objet => objet.composants.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();
        }

        private static void Appeler(MonoBehaviour script, string methode, params object[] arguments)
        {
            MethodInfo info = script.GetType().GetMethod(methode, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            info?.Invoke(script, arguments);
        }

        /// <summary>
        /// Sends OnTriggerEnter and OnTriggerExit to both objects when two boxes begin or stop overlapping.
        /// </summary>
        private static void Declencher()
        {
            // Every overlapping pair of boxes gets trigger messages in this stub, while Unity
            // sends them only when a trigger collider and a Rigidbody are involved.
            List<BoxCollider> boites = Actifs().Select(objet => objet.GetComponent<BoxCollider>()).Where(b => b != null).ToList();
            HashSet<(BoxCollider, BoxCollider)> actuels = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < boites.Count; i++)
            {
                for (int j = i + 1; j < boites.Count; j++)
                {
                    if (SeChevauchent(boites[i], boites[j]))
                    {
                        actuels.Add((boites[i], boites[j]));
                    }
                }
            }
            foreach ((BoxCollider a, BoxCollider b) in actuels.Except(contacts).ToList())
            {
                Prevenir(a, b, "OnTriggerEnter");
            }
            foreach ((BoxCollider a, BoxCollider b) in contacts.Except(actuels).ToList())
            {
                Prevenir(a, b, "OnTriggerExit");
            }
            contacts = actuels;
        }

        private static void Prevenir(BoxCollider a, BoxCollider b, string methode)
        {
            foreach (MonoBehaviour script in a.gameObject.composants.OfType<MonoBehaviour>())
            {
                Appeler(script, methode, b);
            }
            foreach (MonoBehaviour script in b.gameObject.composants.OfType<MonoBehaviour>())
            {
                Appeler(script, methode, a);
            }
        }

        private static bool SeChevauchent(BoxCollider a, BoxCollider b)
        {
            for (int axe = 0; axe < 3; axe++)
            {
                // Box size here ignores the transform's scale and rotation, while Unity scales and
                // turns a BoxCollider with its transform.
                if (Math.Abs(a.transform.position[axe] - b.transform.position[axe]) >= (a.size[axe] + b.size[axe]) / 2f)
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Frame time, scaled by timeScale.
    /// </summary>
    public static class Time
    {
        public static float timeScale = 1f;
        internal static float dureeImage;

        public static float deltaTime
        {
            get { return dureeImage * timeScale; }
        }
    }

    /// <summary>
    /// The player's input, set by the host; a button or a key is down for one frame.
    /// </summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static int boutonSouris = -1;
        public static KeyCode? touche;
        public static float axeHorizontal;

        public static bool GetMouseButtonDown(int bouton)
        {
            return boutonSouris == bouton;
        }

        public static bool GetKeyDown(KeyCode code)
        {
            return touche == code;
        }

        public static float GetAxis(string axe)
        {
            // Every axis other than Horizontal reads zero in this stub, while Unity's default
            // Vertical axis reads the player's input.
            return axe == "Horizontal" ? axeHorizontal : 0f;
        }

        internal static void Relacher()
        {
            boutonSouris = -1;
            touche = null;
        }
    }

    /// <summary>
    /// Rays against the boxes of the current scene.
    /// </summary>
    public static class Physics
    {
        /// <summary>
        /// Finds the nearest box on the mask's layers that the ray meets.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float plusProche = maxDistance;
            bool touche = false;
            foreach (GameObject objet in Moteur.Actifs())
            {
                BoxCollider boite = objet.GetComponent<BoxCollider>();
                if (boite == null || (layerMask & (1 << objet.layer)) == 0)
                {
                    continue;
                }
                // Starting entree at zero lets a ray that begins inside a box hit it at distance
                // zero, while Unity's Raycast skips colliders the ray starts inside.
                float entree = 0f;
                float sortie = plusProche;
                for (int axe = 0; axe < 3; axe++)
                {
                    float bord = boite.size[axe] / 2f;
                    float depart = ray.origin[axe] - objet.transform.position[axe];
                    float pente = ray.direction[axe];
                    if (pente == 0f)
                    {
                        sortie = Math.Abs(depart) > bord ? -1f : sortie;
                    }
                    else
                    {
                        float t1 = (-bord - depart) / pente;
                        float t2 = (bord - depart) / pente;
                        entree = Math.Max(entree, Math.Min(t1, t2));
                        sortie = Math.Min(sortie, Math.Max(t1, t2));
                    }
                }
                if (entree <= sortie)
                {
                    plusProche = entree;
                    touche = true;
                    hitInfo.point = ray.origin + ray.direction * entree;
                }
            }
            return touche;
        }
    }

    /// <summary>
    /// Records the request to quit; the host ends.
    /// </summary>
    public static class Application
    {
        public static bool fermetureDemandee;

        public static void Quit()
        {
            fermetureDemandee = true;
        }
    }
}
