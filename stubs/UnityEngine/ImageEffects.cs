// Stand-in for the engine's standard image effects (bloom and motion blur camera filters): plain
// components that only carry the enabled switch, since nothing is rendered here.
using UnityEngine;

public class FastBloom : MonoBehaviour { }

public class MotionBlur : MonoBehaviour { }
