/*
 * Selects between basic and complex settings for an effect.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;
using UnityStandardAssets.CinematicEffects;

namespace UnityStandardAssets.ImageEffects
{
    [Serializable]
    public enum TweakMode34
    {
        Basic,
        Complex,
    }
}
