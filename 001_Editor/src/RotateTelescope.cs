/*
 * Lets a touch drag turn a telescope within limits while SwitchTelescopeView.telcam is set.
 * FixedUpdate records whether the first touch is moving, and Update then applies that touch's
 * delta, scaled by frame time, to the local y and z angles. It clamps both angles and starts a
 * sound when the telescope turns. RotateCameraTouch works on world rotation instead, scales by
 * touchsensitivity, and on release computes a step split between axes toward the starting
 * rotation.
 */
using UnityEngine;

public class RotateTelescope : MonoBehaviour
{
    /// <summary>
    /// Per-frame angle steps derived from the touch delta; RotateCameraTouch overwrites them with
    /// the return step when the touch ends.
    /// </summary>
    private float xinc;
    private float yinc;
    private Vector3 newrotation;
    private Vector3 deltarotation;
    private Vector3 initialrotation;
    /// <summary>
    /// Written in FixedUpdate and read in Update, so it reflects the touch phase seen at the last
    /// physics step.
    /// </summary>
    private bool mousedown;
    private bool touchended;

    public AudioSource asrc;

    public float leftrightrange = 70.0f;
    public float updownrange = 20.0f;
    public float touchsensitivity = 5.0f;
    public float rotationspeed = 10.0f;

    // Use this for initialization
    void Start()
    {
        initialrotation = transform.eulerAngles;
    }

    // Update is called once per frame
    void Update()
    {
        if (SwitchTelescopeView.telcam)
        {
            RotateCamera(-leftrightrange, leftrightrange);
        }
    }

    void FixedUpdate()
    {
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
        {
            mousedown = true;
        }
        else
        {
            mousedown = false;
        }
    }

    void RotateCamera(float lowerxlimit, float upperxlimit)
    {
        if (mousedown)
        {
            xinc = Input.GetTouch(0).deltaPosition.x  * Time.deltaTime;
            yinc = Input.GetTouch(0).deltaPosition.y  * Time.deltaTime;

            // Vertical drag changes the z angle, which is clamped to 10..updownrange; with the
            // default 20 that leaves a 10 degree span.
            newrotation.z = transform.localEulerAngles.z + (yinc);
            newrotation.z = Mathf.Clamp(newrotation.z, 10, updownrange);
            newrotation.y = transform.localEulerAngles.y - (xinc);
            // localEulerAngles returns 0..360, so a y of 350 becomes -10 before the clamp to
            // -70..70; left as 350, it would snap to 70.
            if (lowerxlimit < 0 && newrotation.y > 180)
            {
                newrotation.y -= 360.0f;
            }
            newrotation.y = Mathf.Clamp(newrotation.y, lowerxlimit, upperxlimit);
            newrotation.x = transform.localEulerAngles.x;

            transform.localEulerAngles = newrotation;

            // The sound starts only when either step is non-zero, and is not restarted while it is
            // already playing.
            if ((Mathf.Abs(xinc) > 0.0f || Mathf.Abs(yinc) > 0.0f))
            {
                if (!asrc.isPlaying)
                {
                    asrc.Play();
                }
            }
        }
    }

    void RotateCameraTouch(float lowerxlimit, float upperxlimit)
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                xinc = 0.0f;
                yinc = 0.0f;
                if (touchended == true)
                {
                    touchended = false;
                }
            }

            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                // Floor rounds the delta down to whole units first, so -0.4 becomes -1 and 0.9
                // becomes 0.
                xinc = Mathf.Floor(Input.GetTouch(0).deltaPosition.x) * Time.deltaTime;
                yinc = Mathf.Floor(Input.GetTouch(0).deltaPosition.y) * Time.deltaTime;

                newrotation.z = transform.rotation.eulerAngles.z + (touchsensitivity * yinc);
                newrotation.z = Mathf.Clamp(newrotation.z, 1, updownrange);
                newrotation.y = transform.rotation.eulerAngles.y - (touchsensitivity * xinc);
                if (lowerxlimit < 0 && newrotation.y > 180)
                {
                    newrotation.y -= 360.0f;
                }
                newrotation.y = Mathf.Clamp(newrotation.y, lowerxlimit, upperxlimit);
                newrotation.x = transform.rotation.eulerAngles.x;

                transform.rotation = Quaternion.Euler(newrotation);
            }

            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                touchended = true;
                // Difference from the starting rotation, wrapped into -180..180: a start of 10 and
                // a current value of 350 give -340, which becomes 20.
                deltarotation = initialrotation - transform.rotation.eulerAngles;

                if (Mathf.Abs(deltarotation.x) > 180.0f)
                {
                    if (deltarotation.x > 0.0f)
                    {
                        deltarotation.x -= 360.0f;
                    }
                    else if (deltarotation.x < 0.0f)
                    {
                        deltarotation.x += 360.0f;
                    }
                }

                if (Mathf.Abs(deltarotation.y) > 180.0f)
                {
                    if (deltarotation.y > 0.0f)
                    {
                        deltarotation.y -= 360.0f;
                    }
                    else if (deltarotation.y < 0.0f)
                    {
                        deltarotation.y += 360.0f;
                    }
                }

                // Dividing by the sum of absolute differences splits rotationspeed between the
                // axes: differences (20, -60) with the default 10 give steps of 2.5 and -7.5.
                xinc = ((deltarotation.x * rotationspeed) / (Mathf.Abs(deltarotation.x) + Mathf.Abs(deltarotation.y)));
                yinc = ((deltarotation.y * rotationspeed) / (Mathf.Abs(deltarotation.x) + Mathf.Abs(deltarotation.y)));
            }
        }
    }
}
