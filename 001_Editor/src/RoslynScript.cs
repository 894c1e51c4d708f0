/*
 * Watches pushable cubes, and when every cube in winline reports hit, it hides sr, records the
 * time and asks a PuzzleElementController on the same object to solve the puzzle. While any
 * winline cube is unhit, sr is forced active again. Once sr has been hidden for more than 30
 * seconds, the hit flag on all six line arrays is cleared and sr is shown again.
 */
using UnityEngine;

public class RoslynScript : MonoBehaviour
{
    private bool seq;

    public PushRoslynCube[] line1;
    public PushRoslynCube[] line2;
    public PushRoslynCube[] line3;
    public PushRoslynCube[] line4;
    public PushRoslynCube[] line5;
    public PushRoslynCube[] line6;

    public PushRoslynCube[] winline;

    public GameObject sr;

    private float shuttime;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // seq starts true each frame, so an empty winline counts as complete.
        seq = true;
        foreach (PushRoslynCube i in winline)
        {
            if (!i.hit)
            {
                seq = false;
                break;
            }
        }
        if (seq)
        {
            // Acting only while sr is still active makes the solve happen once per completion;
            // later frames find sr hidden and skip this block.
            if (sr.activeSelf)
            {
                sr.SetActive(false);
                shuttime = Time.time;
                if (GetComponent<PuzzleElementController>() != null)
                {
                    GetComponent<PuzzleElementController>().SolvePuzzle();
                }
            }
        }
        else
        {
            sr.SetActive(true);
        }
        if (Time.time - shuttime > 30 && !sr.activeSelf)
        {
            ShutLine1();
            ShutLine2();
            ShutLine3();
            ShutLine4();
            ShutLine5();
            ShutLine6();
            sr.SetActive(true);
        }
    }

    public void ShutLine1()
    {
        foreach (PushRoslynCube i in line1)
        {
            i.hit = false;
        }
    }

    public void ShutLine2()
    {
        foreach (PushRoslynCube i in line2)
        {
            i.hit = false;
        }
    }

    public void ShutLine3()
    {
        foreach (PushRoslynCube i in line3)
        {
            i.hit = false;
        }
    }

    public void ShutLine4()
    {
        foreach (PushRoslynCube i in line4)
        {
            i.hit = false;
        }
    }

    public void ShutLine5()
    {
        foreach (PushRoslynCube i in line5)
        {
            i.hit = false;
        }
    }

    public void ShutLine6()
    {
        foreach (PushRoslynCube i in line6)
        {
            i.hit = false;
        }
    }
}
