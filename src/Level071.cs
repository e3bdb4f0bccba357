/*
 * Each shake sticks up to two more flies, in array order, onto random fly-paper tapes. Each tape
 * holds fewer than three flies when it is chosen. The exit opens once every fly is stuck.
 */
using UnityEngine;

public class Level071 : MonoBehaviour {
	public Exit exit;
	public GameObject fliesGroup;
	public GameObject tapesGroup;

	private Fly071[] flies;
	private GameObject[] tapes;
	private int killsAmount;
	private int killsPerShake = 2;

	private void Start () {
		flies = fliesGroup.GetComponentsInChildren<Fly071>();
		tapes = ExtraManager.Instance.getChildren(tapesGroup.transform);
	}

	private void OnShake () {
		// Shaking does nothing while the tapes group is hidden.
		if (!tapesGroup.activeSelf) return;
		for (int i = 0; i < killsPerShake ; ++i) {
			// The bound check stops the second kill of a shake when only one fly is left; for
			// example, five flies finish on the third shake.
			if (killsAmount < flies.Length) {
				Fly071 f = flies[killsAmount];
				GameObject tape = getFreeTape();
				// The fly is deactivated while it is killed and re-parented, so the change in
				// parent and position takes effect while the fly is hidden.
				f.gameObject.SetActive (false);
				f.kill ();
				f.transform.parent = tape.transform;
				f.transform.localPosition = new Vector3(0, Random.Range(-3f, -0.5f), -0.1f);
				f.gameObject.SetActive (true);
				killsAmount++;
			}
		}
        if (killsAmount >= flies.Length)
        {
            complete();
        }
	}

	private GameObject getFreeTape() {
		// Only the first three children of the tapes group are chosen from, and a tape with three
		// or more children is skipped by redrawing.
		GameObject tape = tapes[Random.Range(0, 3)];
		while (ExtraManager.Instance.getChildren(tape.transform).Length >= 3) {
			tape =  tapes[Random.Range(0, 3)];
		}
		return tape;
	}

	private void complete () {
		// Stops this object's looping audio before opening the exit.
		audio.Stop ();
		exit.open ();
	}
}
