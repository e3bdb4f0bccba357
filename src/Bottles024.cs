/*
 * Bottle shooting puzzle. After each shot it counts the standing bottles by the digit in their
 * names and compares the counts with requiredBottles. A match opens the box and the exit. Shooting
 * every bottle restores them all after two seconds.
 */
using UnityEngine;

public class Bottles024: MonoBehaviour
{
    public Exit exit;
    public int[] requiredBottles = new int[5];
    public TweenPosition boxOpened;

    Bottle024[] startBottles;
    public bool isGunLoaded;
    
    void Awake() {
        startBottles = GetComponentsInChildren<Bottle024>();
        print (startBottles.Length);
    }
    
    public void onBottleRemove() {
        int[] bottlesCount = new int[5];
        int totalLeft = 0;
        foreach(Bottle024 bottle in startBottles) {
            if (!bottle.isPlaced) continue;
            totalLeft ++;
            // The name character at index 7 must be a digit from 0 to 4; for example, a name like
            // Bottle_3 gives 3.
            int index = int.Parse(bottle.name.Substring(7,1));
            bottlesCount[index] ++;
        }
        if (totalLeft == 0) {
            Invoke("reset", 2f);
            return;
        }
        
        for (int i = 0; i < 5; i ++) {
            if (bottlesCount[i] != requiredBottles[i])
                return;
        }
        complete();
    }
    
    void complete() {
        foreach(Bottle024 bottle in startBottles) {
            // Marks every bottle as not placed, so Bottle024 ignores further pistol clicks on
            // them.
            bottle.isPlaced = false;
        }
        boxOpened.PlayForward();
        exit.open();
    }
    
    void reset() {
        foreach(Bottle024 bottle in startBottles) {
            bottle.reset();
        }
    }
    
    public void loadGun() {
        isGunLoaded = true;
    }
}
