/*
 * Chooses how bloom combines with the image: screen blend or additive.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;
using UnityStandardAssets.CinematicEffects;

namespace UnityStandardAssets.ImageEffects
{
    [Serializable]
    public enum BloomScreenBlendMode
    {
        Screen = 0,
        Add = 1,
    }
}
