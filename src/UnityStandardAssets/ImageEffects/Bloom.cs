/*
 * Declares four serializable option enums: a Basic or Complex tweak level, Auto, On or Off HDR
 * handling, Screen or Add blending, and three lens flare styles.
 */
using System;

namespace UnityStandardAssets.ImageEffects
{
    [Serializable]
    public enum TweakMode34
    {
        Basic,
        Complex,
    }

    [Serializable]
    public enum HDRBloomMode
    {
        /// <summary>
        /// Auto is zero, so a new field of this type starts as Auto.
        /// </summary>
        Auto,
        On,
        Off,
    }

    [Serializable]
    public enum BloomScreenBlendMode
    {
        Screen,
        Add,
    }

    [Serializable]
    public enum LensflareStyle34
    {
        Ghosting,
        Anamorphic,
        Combined,
    }
}
