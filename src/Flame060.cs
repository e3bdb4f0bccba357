/*
 * Flickers a flame by mirroring its x scale after a random delay between delayMin and delayMax
 * seconds, counted down each frame.
 */
using UnityEngine;

public class Flame060 : MonoBehaviour {
	public float delayMin;
	public float delayMax;
	[SerializeField] private float delay;

	void Update () {
		delay -= Time.deltaTime;
		if (delay < 0) {
			change();
			delay = Random.Range(delayMin, delayMax);
		}
	}

	private void change() {
		Vector3 scale = transform.localScale;
		scale.x = -scale.x;
		transform.localScale = scale;
	}
}
