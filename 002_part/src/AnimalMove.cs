/*
 * Moves this object toward target while the linked GamePlay has isAttack set, starting the fox
 * attack animation when close and ending the game on contact.
 */
using UnityEngine;

[System.Serializable]
public class AnimalMove : MonoBehaviour {
    public  GamePlay GamePlay_Ref;
    public  float speed = 5;
    public  Transform target;
    public  float distance;
    public  Animator FoxAnimator;

	public AnimalMove() {
	speed = 5f;
	}
    
    public virtual void Start () 
    {
    	
    }
   
   public virtual void  Update (){

   if(GamePlay_Ref.isAttack == true)
   {
        // MoveTowards caps each step at speed times frame time, so at 5 and 60 fps it advances
        // about 0.083 units without overshooting.
        transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
        distance = Vector3.Distance(transform.position, target.position);
 
        if (distance <= 6.8f)
        {
            Debug.Log("Die");
            FoxAnimator.SetBool("isAttack", true);
        }

        if (distance <= 1)
        {
            GamePlay_Ref.isGameOver = true;
        }
   
   
   }


   
        }

     public virtual void Main() {
}
}
