// Stands in for the Unity engine, which is not rebuilt here: the objects of a scene and their
// components, with only the members that the game's scripts and the example's scenes use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything in a scene.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// The object leaves its scene at the end of the frame.
        /// </summary>
        public static void Destroy(Object objet)
        {
            Moteur.detruits.Add(objet);
        }
    }

    /// <summary>
    /// An object of the current scene, holding its components.
    /// </summary>
    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public Transform transform;
        internal List<Component> composants = new List<Component>();

        public GameObject(string nom)
        {
            name = nom;
            transform = AddComponent<Transform>();
            Moteur.objets.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool valeur)
        {
            activeSelf = valeur;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T composant = new T();
            composant.gameObject = this;
            composants.Add(composant);
            return composant;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component composant in composants)
            {
                if (composant is T trouve)
                {
                    return trouve;
                }
            }
            return null;
        }

        public bool CompareTag(string nom)
        {
            return tag == nom;
        }
    }

    /// <summary>
    /// A part of a GameObject; its name is its GameObject's.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Looks on this object first, then on its children, depth first.
        /// </summary>
        public T GetComponentInChildren<T>() where T : class
        {
            T trouve = GetComponent<T>();
            for (int i = 0; trouve == null && i < transform.childCount; i++)
            {
                trouve = transform.GetChild(i).GetComponentInChildren<T>();
            }
            return trouve;
        }

        public bool CompareTag(string nom)
        {
            return gameObject.CompareTag(nom);
        }
    }

    /// <summary>
    /// A component that can be switched off.
    /// </summary>
    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>
    /// A script; the player loop calls its Start, Update and OnTrigger methods.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool demarre;
    }

    /// <summary>
    /// Position, scale, facing and parent of a GameObject.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Vector3 forward = new Vector3(0f, 0f, 1f);
        internal List<Transform> enfants = new List<Transform>();

        public Transform parent { get; private set; }

        public void SetParent(Transform nouveauParent)
        {
            parent = nouveauParent;
            nouveauParent.enfants.Add(this);
        }

        public int childCount
        {
            get { return enfants.Count; }
        }

        public Transform GetChild(int index)
        {
            return enfants[index];
        }

        public void LookAt(Vector3 cible)
        {
            forward = (cible - position).normalized;
        }

        /// <summary>
        /// Turns the position and the facing by angle degrees about the axis through point.
        /// </summary>
        public void RotateAround(Vector3 point, Vector3 axe, float angle)
        {
            position = point + Tourner(position - point, axe.normalized, angle * MathF.PI / 180f);
            forward = Tourner(forward, axe.normalized, angle * MathF.PI / 180f);
        }

        private static Vector3 Tourner(Vector3 v, Vector3 k, float radians)
        {
            Vector3 croix = new Vector3(k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
            float scalaire = k.x * v.x + k.y * v.y + k.z * v.z;
            return v * MathF.Cos(radians) + croix * MathF.Sin(radians) + k * (scalaire * (1f - MathF.Cos(radians)));
        }
    }

    /// <summary>
    /// Base of the colliders.
    /// </summary>
    public class Collider : Component
    {
    }

    /// <summary>
    /// A box of the given size, centred on its transform.
    /// </summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);
    }
}
