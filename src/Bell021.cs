/*
 * Bell puzzle. Once the handle is attached, each ring counts toward the digit of password at
 * currentIndex, and the clock shows that digit. Rings must come within bellTime of each other or
 * the count restarts. Reaching the digit moves on to the next one, and passing the last digit
 * opens the exit.
 */
using System;
using UnityEngine;

public class Bell021 : MonoBehaviour
{
    public string password;
    int currentIndex = 0;
    private int requiredIndex;
    private int currentAmount;
    private float delay = 0;
    public float bellTime;
    public GameObject bell;
    public GameObject peen;
    public Clock021 clock;
    public Exit exit;
    private bool isComplete = false;
    private bool gotTheHandle = false;

    void Awake() {
        updateRequiredAmount();
    }

    void OnInventoryClick(Entity entity) {
        if (entity.name.Equals("peen")) {
            entity.removeFromInventory();
            entity.clickToPickUp = false;
            entity.collider2D.enabled = false;
            entity.gameObject.SetActive(true);
            entity.gameObject.transform.parent = this.gameObject.transform;
            entity.gameObject.transform.localPosition = new Vector3(0f, 0.4f, 0);	
            gotTheHandle = true;
        }
    }

    void OnTouchClick() {
        if (gotTheHandle) {
            audio.Play();
            playTween();
            if (!isComplete){
                // A ring after the delay has run out starts a new count; for example, digit 3
                // needs three rings, each within bellTime of the one before.
                if (delay <= 0) currentAmount = 0;
                delay = bellTime;
                
                currentAmount++;
                if (currentAmount == requiredIndex) {
                    nextNumber();
                    // The count now equals the new digit, so further rings before the delay runs
                    // out overshoot it; the next digit only starts counting after a pause of
                    // bellTime.
                    currentAmount = requiredIndex;
                }
           }
        }
    }
    
    void nextNumber() {
        currentIndex++;
        updateRequiredAmount();
    }
    
    void updateRequiredAmount() {
        if (currentIndex < password.Length) {
            // Each password character must be a digit; it also sets the clock hour.
            requiredIndex = int.Parse(password.Substring(currentIndex,1));
        } else {
            isComplete = true;
            exit.open();
            // After the last digit the clock hand returns to 0.
            requiredIndex = 0;
        }
        currentAmount = 0;
        clock.setTime(requiredIndex);
    }

    void Update(){
      if (delay > 0) delay -= Time.deltaTime;
    }

    void playTween() {
        Animator anim = gameObject.GetComponent<Animator>();
        // The ring trigger is only set when layer 0 is not already in the ring state, so a tap
        // during the ring does not trigger it again.
        if (!anim.GetCurrentAnimatorStateInfo(0).IsName("ring")) {
            anim.SetTrigger("ring");
        }
    }
}
