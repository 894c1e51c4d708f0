/*
 * Clicking this object deactivates it together with every object listed in brother; its Start and
 * Update methods are empty.
 */
using UnityEngine;

public class DoubleTapDisable : MonoBehaviour {

    private float hittime;
    public GameObject[] brother;

    void Start()
    {

    }

    void Update()
    {

    }

    void OnMouseDown()
    {

        gameObject.SetActive(false);
        foreach(GameObject sibling in brother)
        {
            sibling.SetActive(false);
        }
    }
}
