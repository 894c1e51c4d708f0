/*
 * Applies animal attack damage to the player. Each handler stores the value it receives in a
 * public static field. When that value is exactly 1, it measures the attacker's distance to the
 * player and lowers the shared DestroyScript.playerhealth. It also raises the hurt flags and sets
 * the overlay opacity on FirstPersonBeach and AudioInventoryObj.
 */
using UnityEngine;
//*************Script That removes 0.25 Health to player and turns the 
//*************atributes for the animal causing damage and attacking animation

public class AnimalCausingDamageScript : MonoBehaviour
{

    /// <summary>
    /// Each field holds the last value passed to its handler. Because they are static, other
    /// scripts can read them without a reference to this component.
    /// </summary>
    public static float wildBoarCausingDamageValue = 0f;
    public static float PatrollingDoggyOneDamageValue = 0f;
    public static float PatrollingDoggyTwoDamageValue = 0f;
    public static float PatrollingDoggyThreeDamageValue = 0f;
    public static float PatrollingDoggyFourDamageValue = 0f;

    public GameObject wildBoarGameObject, PatrollingDoggyOneGameObject,PatrollingDoggyTwoGameObject,PatrollingDoggyThreeGameObject,PatrollingDoggyFourGameObject,FPlayer;

    void WildBoarCausingDamageEvent(float a)

    {
        wildBoarCausingDamageValue = a;
        //========Checks if animal is attacking once 
        if (a == 1)
        {
            // Adding 2 before comparing with 5.7 means the boar hits only within 3.7 units. At 3.5
            // units, 3.5 + 2 = 5.5 <= 5.7, so 0.25 health is lost. At 4 units nothing happens.
            if ((Vector3.Distance(wildBoarGameObject.transform.position, FPlayer.transform.position) + 2f) <= 5.7f)
            {
                DestroyScript.playerhealth -= 0.25f;
                FirstPersonBeach.playerhurt = true;
                FirstPersonBeach.opacity = 0.75f;
				AudioInventoryObj.playerhurt = true;
            }
        }
    }

    /// <summary>
    /// This one handler tests all four dogs in turn. Each dog within 3.5 units (distance + 2 &lt;=
    /// 5.5) costs 0.1 health, so one call with two dogs near the player costs 0.2. Only
    /// PatrollingDoggyOneDamageValue is recorded.
    /// </summary>
    void PatrollingDoggyOneCausingDamageEvent(float a)

    {
        PatrollingDoggyOneDamageValue = a;
        //========Checks if animal is attacking once 
        if (a == 1)
        {
            if ((Vector3.Distance(PatrollingDoggyOneGameObject.transform.position, FPlayer.transform.position) + 2f) <= 5.5f)
            {
                DestroyScript.playerhealth -= 0.1f;
                FirstPersonBeach.playerhurt = true;
                FirstPersonBeach.opacity = 0.75f;
				AudioInventoryObj.playerhurt = true;
            }
			if ((Vector3.Distance(PatrollingDoggyTwoGameObject.transform.position, FPlayer.transform.position) + 2f) <= 5.5f)
            {
                DestroyScript.playerhealth -= 0.1f;
                FirstPersonBeach.playerhurt = true;
                FirstPersonBeach.opacity = 0.75f;
				AudioInventoryObj.playerhurt = true;
            }
			if ((Vector3.Distance(PatrollingDoggyThreeGameObject.transform.position, FPlayer.transform.position) + 2f) <= 5.5f)
            {
                DestroyScript.playerhealth -= 0.1f;
                FirstPersonBeach.playerhurt = true;
                FirstPersonBeach.opacity = 0.75f;
				AudioInventoryObj.playerhurt = true;
            }
			if ((Vector3.Distance(PatrollingDoggyFourGameObject.transform.position, FPlayer.transform.position) + 2f) <= 5.5f)
            {
                DestroyScript.playerhealth -= 0.1f;
                FirstPersonBeach.playerhurt = true;
                FirstPersonBeach.opacity = 0.75f;
				AudioInventoryObj.playerhurt = true;
            }
        }
    }

}
