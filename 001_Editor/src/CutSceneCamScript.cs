/*
 * Orbits a cutscene camera around the object this script sits on, driven by touch. Each frame Move
 * applies input: one finger turns this transform left and right and tilts pivotV up and down, and
 * two fingers change the camera's distance. It then clamps the turn (unless free_x_rotation is
 * set) and the tilt to their limits, and points the camera at this transform. Start takes the
 * starting distance from the camera's real offset, so cutscene_camera must be assigned before
 * Start runs.
 */
using UnityEngine;

public class CutSceneCamScript : MonoBehaviour
{
    public GameObject pivotV;
    public Camera cutscene_camera;


    public float x_low_limit;
    public float x_up_limit;
    public float y_low_limit;
    public float y_up_limit;
    public float zoomin_limit;
    public float zoomout_limit;
    public bool free_x_rotation;
    Vector3 rot;

    Vector3 direction ;

    Vector3 pos;
    float touch_sensitivity;
    Ray ray;
    RaycastHit hit;
    bool move;
    float lastdistance;
    float distance;
    void Start ()
    {
        direction = new Vector3(0, 0, 0);
        // Seeding distance from the actual offset means the first pinch moves on from the current
        // view instead of jumping to a preset distance.
        distance = Vector3.Distance(cutscene_camera.transform.position, transform.position);

        // Rotation from a drag is multiplied by 5 on Android and by 1 on other platforms.
        if (Application.platform == RuntimePlatform.Android)
        {
            touch_sensitivity = 5.0f;
        }
        else
        {
            touch_sensitivity = 1.0f;
        }
    }

    void Update ()
    {
        Move ();
    }


    void Move(){
        move = false;
        if (Input.touchCount > 0)
        {
            if (Input.touchCount == 2)
            {
                // lastdistance starts at 0, so the first two-finger frame always counts as fingers
                // spreading and zooms in.
                if (
                    Vector3.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position) >
                    lastdistance)
                {
                    // This is checked before the step, so distance can pass zoomin_limit by one
                    // frame's step. The same holds for zoomout_limit below.
                    if (
                        Vector3.Distance(cutscene_camera.transform.position, transform.position) >
                        zoomin_limit)
                    {
                        distance -= Time.deltaTime;
                    }

                    lastdistance = Vector3.Distance(Input.GetTouch(0).position,
                        Input.GetTouch(1).position);
                }
                else if (
                    Vector3.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position) <
                    lastdistance)
                {
                    if (
                        Vector3.Distance(cutscene_camera.transform.position, transform.position) <
                        zoomout_limit)
                    {
                        distance += Time.deltaTime;
                    }
                    lastdistance = Vector3.Distance(Input.GetTouch(0).position,
                        Input.GetTouch(1).position);
                }


                // The camera is placed at distance along its own backward axis from the pivot. For
                // example, with distance 5 and the camera facing +z, it sits 5 units toward -z.
                direction.z = -distance;
                pos = cutscene_camera.transform.rotation * direction + transform.position;
                cutscene_camera.transform.position = pos;
            }
            else
            {
                move = true;
                if (move == true)
                {

                    // A horizontal drag turns this transform and a vertical drag tilts pivotV,
                    // each scaled by 3 × deltaTime × touch_sensitivity.
                    transform.Rotate(0, Input.GetTouch(0).deltaPosition.x * 3.0f * Time.deltaTime * touch_sensitivity, 0);
                    pivotV.transform.Rotate(Input.GetTouch(0).deltaPosition.y * (-3.0f) * Time.deltaTime * touch_sensitivity, 0, 0);
                }

            }


        }

        if (!free_x_rotation)
        {
            rot = transform.localEulerAngles;
            //y angle is fckin -30 when view is looking at 30 degree down
            //don't know why
            //make it positive number
            if (rot.y > 180)
            {
                // localEulerAngles gives 0 to 360, so 330 becomes -30 here, and negative limits
                // can then clamp it.
                rot.y -= 360;
            }


            rot.y = Mathf.Clamp(rot.y, x_low_limit, x_up_limit);

            transform.localEulerAngles = rot;
        }

        rot = pivotV.transform.localEulerAngles;
        if (rot.x > 180)
        {
            rot.x -= 360;
        }
        rot.x = Mathf.Clamp(rot.x, y_low_limit, y_up_limit);
        pivotV.transform.localEulerAngles = rot;



        // Looking at the pivot after both clamps keeps the camera facing it even on frames with no
        // touch.
        cutscene_camera.transform.LookAt(transform);


    }


}
