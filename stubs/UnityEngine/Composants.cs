// Stands in for the Unity engine, which is not rebuilt here: the camera, sound and animation
// components that the game's scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A top-down view: the screen point (x, y) lies over the ground point (x, z).
    /// </summary>
    public class Camera : Behaviour
    {
        public Ray ScreenPointToRay(Vector3 pos)
        {
            return new Ray(new Vector3(pos.x, transform.position.y, pos.y), new Vector3(0f, -1f, 0f));
        }
    }

    /// <summary>
    /// A sound source that can be muted.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public bool mute;
    }

    /// <summary>
    /// Holds the animation flags.
    /// </summary>
    public class Animator : Behaviour
    {
        private Dictionary<string, bool> parametres = new Dictionary<string, bool>();

        public void SetBool(string nom, bool valeur)
        {
            parametres[nom] = valeur;
        }

        public bool GetBool(string nom)
        {
            return parametres.GetValueOrDefault(nom);
        }
    }

    /// <summary>
    /// Holds named animation states, which the scene adds.
    /// </summary>
    public class Animation : Behaviour
    {
        private Dictionary<string, AnimationState> etats = new Dictionary<string, AnimationState>();

        public AnimationState this[string nom]
        {
            get { return etats.GetValueOrDefault(nom); }
        }

        public void AjouterEtat(string nom)
        {
            etats[nom] = new AnimationState();
        }
    }

    /// <summary>
    /// One state of an Animation, played at speed.
    /// </summary>
    public class AnimationState
    {
        public float speed = 1f;
    }
}
