/*
 * Lens flare look: ghosting, anamorphic, or both combined, numbered 0 to 2.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;
using UnityStandardAssets.CinematicEffects;

namespace UnityStandardAssets.ImageEffects
{
    [Serializable]
    public enum LensflareStyle34
    {
        Ghosting = 0,
        Anamorphic = 1,
        Combined = 2,
    }
}
