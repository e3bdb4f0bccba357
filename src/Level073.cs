/*
 * A three-code keypad lock. Keys append digits to solution, and each full match of the current
 * requirement lights the next lamp. After the third match the level's animator plays "complete".
 * showPassword shows the hint animation for the current code.
 */
using UnityEngine;

public class Level073 : MonoBehaviour {
	public Exit exit;
	public GameObject lampsGroup;
	public Animator numbersAnim;
	public string[] requirements;
	public GameObject button;

	private Lamp073[] lamps;
	[SerializeField] private int requirementIndex;

	private bool isComplete;

	[SerializeField] private string solution = string.Empty;

	private void Start () {
		lamps = lampsGroup.GetComponentsInChildren<Lamp073>();
	}

	public void showPassword () {
		// The hint is shown only for indices 0 to 2; after completion the numbers object is
		// hidden.
		if (requirementIndex >= 0 && requirementIndex < 3) {
			numbersAnim.gameObject.SetActive(true);

			// A new password trigger is sent only from the clear_password state, so a hint cannot
			// restart mid-animation.
			if (numbersAnim.GetCurrentAnimatorStateInfo(0).IsName("clear_password")) {
				string password = "password_" + requirementIndex;
				numbersAnim.SetTrigger(password);
				button.audio.Play();
			}

		} else {
			numbersAnim.gameObject.SetActive(false);
		}
	}

	private void nextPassword () {
		if (requirementIndex < 3) {
			lamps[requirementIndex].turnOn();
			requirementIndex++;
			audio.Play();
		}
		// This is checked after the increment, so lighting the third lamp completes the level in
		// the same call.
		if (requirementIndex == 3) {
			complete();
		}
	}

	public void pressKey (string number) {
		if (isComplete) {
			return;
		}
		// Example: requirement "123"; pressing 1 then 2 gives "12", still a prefix. Pressing 4
		// gives "124", which is not a prefix, so solution restarts as "4".
		string requirement = requirements[requirementIndex];
		solution += number;
		if (!requirement.StartsWith(solution)) {
			solution = number;
		}
		if (solution == requirement) {
			nextPassword();
		}
	}

	private void complete () {
		// isComplete makes pressKey ignore further input, and it also keeps requirementIndex 3
		// from indexing past the requirements array.
		isComplete = true;
		Animator anim = GetComponent<Animator>();
		anim.enabled = true;
		anim.SetTrigger("complete");
	}
}
