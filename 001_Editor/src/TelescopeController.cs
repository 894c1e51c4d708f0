/*
 * Rotates the telescope from the first touch's drag while SwitchTelescopeView.telcam is set.
 * Update records whether touch 0 is moving, and RotateCamera turns the drag into roll and yaw
 * changes, clamps each to its configured range, keeps pitch, and plays asrc while turning.
 * RotateCameraTouch is a variant with a sensitivity factor, whole-pixel drags, a fixed lower roll
 * bound of 1, and on touch end a direction back toward the starting rotation.
 */
using UnityEngine;

public class TelescopeController : MonoBehaviour {
    /// <summary>
    /// Limits in degrees: left and right bound yaw, down and up bound roll, compared after wrapping
    /// to -180..180.
    /// </summary>
    public float leftrange = -70;
    public float rightrange = 70;
    public float downrange = -20;
    public float uprange = 20;
    public float touchsensitivity = 5f;
    public float rotationspeed = 10;
    float xinc=0;
    float yinc=0;
    Vector3 newrotation, deltarotation, initialrotation;
    bool mousedown=false;
    bool touchended = false;

    public AudioSource asrc;
	// Use this for initialization
	void Start () {
        initialrotation = transform.eulerAngles;
	}
	
	// Update is called once per frame
	void Update () {
        if (SwitchTelescopeView.telcam) {
            RotateCamera(leftrange, rightrange);
        }
        // Set after RotateCamera runs, so rotation in a frame uses the moving state found in the
        // previous frame.
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved) {
            mousedown = true;
        } else {
            mousedown = false;
        }

    }
    void RotateCamera(float lowerxlimit, float upperxlimit) {
        if (mousedown) {
            xinc = Input.GetTouch(0).deltaPosition.x * Time.deltaTime;
            yinc = Input.GetTouch(0).deltaPosition.y*Time.deltaTime;

            // Drag y raises roll and drag x lowers yaw; pixels are scaled by deltaTime, so a 30
            // pixel drag at 60 fps changes roll by 0.5 degrees.
            newrotation.z = transform.rotation.eulerAngles.z + (yinc);
            // Maps 0..360 roll to -180..180 so that a negative downrange clamps correctly.
            if (downrange < 0 && newrotation.z > 180)
                newrotation.z -= 360;
            newrotation.z = Mathf.Clamp(newrotation.z, downrange, uprange);


            newrotation.y = transform.rotation.eulerAngles.y - (xinc);
            // Same wrap as for roll: a yaw of 350 becomes -10, which lies inside -70..70 instead
            // of clamping to 70.
            if (lowerxlimit < 0 && newrotation.y > 180)
                newrotation.y -= 360;
            newrotation.y = Mathf.Clamp(newrotation.y, lowerxlimit, upperxlimit);

            // Pitch is kept as it is; only yaw and roll follow the drag.
            newrotation.x = transform.rotation.eulerAngles.x;

            transform.rotation = Quaternion.Euler(newrotation);
            // Sound plays only when the drag gives a nonzero change, and is not restarted while
            // still playing.
            if(Mathf.Abs(xinc)>0 || Mathf.Abs(yinc)>0) {
                if(!asrc.isPlaying) {
                    asrc.Play();
                }
            }
        }
    }
    void RotateCameraTouch(float lowerxlimit, float upperxlimit) {
        if (Input.touchCount > 0) {
            if (Input.GetTouch(0).phase == TouchPhase.Began) {
                xinc = 0;
                yinc = 0;
                if (touchended)
                    touchended = false;

            }
            if (Input.GetTouch(0).phase == TouchPhase.Moved) {
                // Floor truncates to whole pixels before scaling, so a drag of 0.6 gives 0 and
                // -0.4 gives -1.
                xinc = Mathf.Floor(Input.GetTouch(0).deltaPosition.x) * Time.deltaTime;
                yinc = Mathf.Floor(Input.GetTouch(0).deltaPosition.y) * Time.deltaTime;

                newrotation.z = transform.rotation.eulerAngles.z + (touchsensitivity * yinc);
                // Roll here is clamped to 1..uprange with no wrap, so a stored roll of 359 clamps
                // to uprange.
                newrotation.z = Mathf.Clamp(newrotation.z, 1f, uprange);


                newrotation.y = transform.rotation.eulerAngles.y - (touchsensitivity * xinc);
                if (lowerxlimit < 0 && newrotation.y > 180)
                    newrotation.y -= 360;
                newrotation.y = Mathf.Clamp(newrotation.y, lowerxlimit, upperxlimit);

                newrotation.x = transform.rotation.eulerAngles.x;

                transform.rotation = Quaternion.Euler(newrotation);
            }

            if (Input.GetTouch(0).phase == TouchPhase.Ended) {
                touchended = true;
                // Offset from current to initial rotation, wrapped per axis into -180..180:
                // initial 10 and current 350 give -340, then 20.
                deltarotation = initialrotation - transform.rotation.eulerAngles;
                if (Mathf.Abs(deltarotation.x) > 180) {
                    if (deltarotation.x > 0)
                        deltarotation.x -= 360;
                    else if (deltarotation.x < 0)
                        deltarotation.x += 360;
                }
                if (Mathf.Abs(deltarotation.y) > 180) {
                    if (deltarotation.y > 0)
                        deltarotation.y -= 360;
                    else if (deltarotation.y < 0)
                        deltarotation.y += 360;
                }
                // Splits rotationspeed between the axes by their share of the total offset:
                // offsets 30 and -10 with speed 10 give 7.5 and -2.5.
                xinc = deltarotation.x * rotationspeed / (Mathf.Abs(deltarotation.x) + Mathf.Abs(deltarotation.y));
                yinc = deltarotation.y * rotationspeed / (Mathf.Abs(deltarotation.x) + Mathf.Abs(deltarotation.y));
            }
        }
    }
}
