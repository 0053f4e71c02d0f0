/*
 * Lists seven anti-aliasing modes as a serializable enum, with FXAA2 the default at zero.
 */
using System;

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
