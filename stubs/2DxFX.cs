// Stand-in for the 2DxFX shader effects: the shine is not drawn here; the scripts only switch it on and off.
using UnityEngine;

public class _2dxFX_Shiny_Reflect : Behaviour { }
