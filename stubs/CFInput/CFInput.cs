// Stand-in for Control Freak's CFInput: there are no touch controls here, so it reads UnityEngine.Input.
using UnityEngine;

public static class CFInput {
	public static bool GetKey(KeyCode key) => Input.GetKey(key);
	public static float GetAxis(string axisName) => Input.GetAxis(axisName);
}
