/*
 * Loads scene index 1, or toggles a GameObject between scale (1, 1, 0) and zero, showing it on the
 * first call.
 */
using UnityEngine;

public class Loader : MonoBehaviour {
    bool scale;
    public void loadLevel() {
        Application.LoadLevel(1);
    }
	public void setScale(GameObject g) {
        if (scale) {
            g.transform.localScale = new Vector3(0f, 0f, 0f);
        }
        else {
            g.transform.localScale = new Vector3(1f, 1f, 0);
        }
        scale = !scale;
    }
}
