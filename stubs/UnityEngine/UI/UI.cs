// Stands in for the Unity engine, which is not rebuilt here: the UI components that the game's
// scripts use.
using System;

namespace UnityEngine.UI
{
    /// <summary>
    /// A text shown on screen.
    /// </summary>
    public class Text : Behaviour
    {
        public string text;
    }

    /// <summary>
    /// A bar whose value stays within minValue and maxValue.
    /// </summary>
    public class Slider : Behaviour
    {
        public float minValue;
        public float maxValue = 1f;
        private float valeur;

        public float value
        {
            get { return valeur; }
            set { valeur = Math.Clamp(value, minValue, maxValue); }
        }
    }

    /// <summary>
    /// A coloured picture on screen.
    /// </summary>
    public class Image : Behaviour
    {
        public Color color;
    }
}
