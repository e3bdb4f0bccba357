/*
 * A tilt puzzle in which the accelerometer slides three pairs of doors each frame. The first pair
 * moves horizontally with x tilt, the second vertically with y tilt, and the third diagonally when
 * x and y tilt share a sign. Each door stays within its inspector min and max and stops once its
 * Door008 reports locked. checkSolution opens the exit only when all six doors are locked near
 * their required ends.
 */
using UnityEngine;

public class Level008 : MonoBehaviour
{
    public Exit exit;
    public GameObject door1_0, door1_1;
    public GameObject door2_0, door2_1;
    public GameObject door3_0, door3_1;

    public float door1_0_minX, door1_0_maxX;
    public float door1_1_minX, door1_1_maxX;
    public float door2_0_minY, door2_0_maxY;
    public float door2_1_minY, door2_1_maxY;
    public float door3_0_minX, door3_0_maxX;
    public float door3_1_minX, door3_1_maxX;
    public float door3_0_minY, door3_0_maxY;
    public float door3_1_minY, door3_1_maxY;

    /// <summary>
    /// Tilt under 0.2 on an axis is ignored, so small hand movement does not move the doors.
    /// </summary>
    private float accDeadZone = 0.2f;
    /// <summary>
    /// Each frame moves a door by tilt times 0.1 local units, so a tilt of 0.5 moves it 0.05 per
    /// frame.
    /// </summary>
    private float accMultiplier = 0.1f;
    private float accDoor3MultiplierX = 0.44000003f;
    private float accDoor3MultiplierY = 0.35999998f;
    /// <summary>
    /// A door counts as at its end when it is within 0.2 units of the required limit.
    /// </summary>
    private float doorOpenedRange = 0.2f;

    void Update()
    {
        float accX = Input.acceleration.x;
        float accY = Input.acceleration.y;

        // door1
        if (Mathf.Abs(accX) >= accDeadZone)
        {
            if (!door1_0.GetComponent<Door008>().isLocked)
            {
                // Y is fixed at 0, so these doors slide only along x.
                door1_0.transform.localPosition = new Vector3(Mathf.Clamp(door1_0.transform.localPosition.x + accX * accMultiplier, door1_0_minX, door1_0_maxX), 0);
            }
            if (!door1_1.GetComponent<Door008>().isLocked)
            {
                door1_1.transform.localPosition = new Vector3(Mathf.Clamp(door1_1.transform.localPosition.x + accX * accMultiplier, door1_1_minX, door1_1_maxX), 0);
            }
        }

        // door2
        if (Mathf.Abs(accY) >= accDeadZone)
        {
            if (!door2_0.GetComponent<Door008>().isLocked)
            {
                // X is fixed at 0, so these doors slide only along y.
                door2_0.transform.localPosition = new Vector3(0, Mathf.Clamp(door2_0.transform.localPosition.y + accY * accMultiplier, door2_0_minY, door2_0_maxY));
            }
            if (!door2_1.GetComponent<Door008>().isLocked)
            {
                door2_1.transform.localPosition = new Vector3(0, Mathf.Clamp(door2_1.transform.localPosition.y + accY * accMultiplier, door2_1_minY, door2_1_maxY));
            }
        }

        //door3
        if (accX > 0 && accY > 0 || accX < 0 && accY < 0)
        {
            // Both axes take the value with the smaller magnitude, which keeps the motion on one
            // diagonal: accX 0.6 and accY 0.3 both become 0.3.
            if (Mathf.Abs(accX) < Mathf.Abs(accY))
            {
                accY = accX;
            }
            else
            {
                accX = accY;
            }

            // Since both values are now equal, this passes once the smaller original tilt reaches
            // 0.2.
            if (Mathf.Abs(accX) >= accDeadZone && Mathf.Abs(accY) >= accDeadZone)
            {
                if (!door3_0.GetComponent<Door008>().isLocked)
                {
                    // The extra multipliers scale each axis, so a tilt of 0.3 moves x by about
                    // 0.013 and y by about 0.011.
                    door3_0.transform.localPosition = new Vector3(Mathf.Clamp(door3_0.transform.localPosition.x + accX * accMultiplier * accDoor3MultiplierX, door3_0_minX, door3_0_maxX),
                                                                  Mathf.Clamp(door3_0.transform.localPosition.y + accY * accMultiplier * accDoor3MultiplierY, door3_0_minY, door3_0_maxY)
                                                                  );
                }

                if (!door3_1.GetComponent<Door008>().isLocked)
                {
                    door3_1.transform.localPosition = new Vector3(Mathf.Clamp(door3_1.transform.localPosition.x + accX * accMultiplier * accDoor3MultiplierX, door3_1_minX, door3_1_maxX),
                                                                  Mathf.Clamp(door3_1.transform.localPosition.y + accY * accMultiplier * accDoor3MultiplierY, door3_1_minY, door3_1_maxY)
                                                                  );

                }
            }
        }
    }

    public void checkSolution()
    {
        // door1_0 must be locked within 0.2 of its min x and door1_1 within 0.2 of its max x; any
        // unlocked or misplaced door stops the check.
        if (!door1_0.GetComponent<Door008>().isLocked) { return; }
        if (door1_0.transform.localPosition.x > door1_0_minX + doorOpenedRange) { return; }
        if (!door1_1.GetComponent<Door008>().isLocked) { return; }
        if (door1_1.transform.localPosition.x < door1_1_maxX - doorOpenedRange) { return; }

        // door2_0 must be near its max y and door2_1 near its min y.
        if (!door2_0.GetComponent<Door008>().isLocked) { return; }
        if (door2_0.transform.localPosition.y < door2_0_maxY - doorOpenedRange) { return; }
        if (!door2_1.GetComponent<Door008>().isLocked) { return; }
        if (door2_1.transform.localPosition.y > door2_1_minY + doorOpenedRange) { return; }

        // door3_0 must be near both its min x and min y, and door3_1 near both of its maxima.
        if (!door3_0.GetComponent<Door008>().isLocked) { return; }
        if (door3_0.transform.localPosition.x > door3_0_minX + doorOpenedRange) { return; }
        if (door3_0.transform.localPosition.y > door3_0_minY + doorOpenedRange) { return; }
        if (!door3_1.GetComponent<Door008>().isLocked) { return; }
        if (door3_1.transform.localPosition.x < door3_1_maxX - doorOpenedRange) { return; }
        if (door3_1.transform.localPosition.y < door3_1_maxY - doorOpenedRange) { return; }

        complete();
    }

    private void complete()
    {
        exit.open();
    }
}
