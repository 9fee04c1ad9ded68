/*
 * Lists the antialiasing algorithms an image effect can select; declaration order sets each
 * member's integer value.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;
using UnityStandardAssets.CinematicEffects;

namespace UnityStandardAssets.ImageEffects
{
    [Serializable]
    public enum AAMode
    {
        FXAA2,
        FXAA3Console,
        FXAA1PresetA,
        FXAA1PresetB,
        NFAA,
        SSAA,
        DLAA,
    }
}
