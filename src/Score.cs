/*
 * Places this object from the stored "ratio" preference; values other than 1, 2 or 3 leave its
 * local position unchanged.
 */
using UnityEngine;

public class Score : MonoBehaviour 
{
	void Start () {
		int ratio = PlayerPrefs.GetInt ("ratio");
		if (ratio == 1) {
			transform.localPosition = new Vector3 (1.76f, 0.92f, 0);
		} 
		if (ratio == 2) {
			transform.localPosition = new Vector3 (1.76f, 0.95f, 0);
		} 
		if (ratio == 3) {
			transform.localPosition = new Vector3 (1.76f, 1f, 0);
		}
	}
}
