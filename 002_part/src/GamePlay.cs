/*
 * Tracks round state from the player's physics contacts and draws the end screens. Collisions with
 * Spikes or AnimalWalk objects set isGameOver. Entering an Animals trigger starts the fox walk and
 * sets isAttack, which AnimalMove polls. A GameClear trigger sets isGameClear. OnGUI then shows
 * the matching texture, pauses time and reloads the scene from an invisible button.
 */
using UnityEngine;

[System.Serializable]
public class GamePlay : MonoBehaviour {
    public  bool isGameOver = false;
    public  bool  isGameClear = false;
    public  Texture2D GameOverTex;
    public  Texture2D GameClearTex;
    public  bool  isAttack = false;
    public  Animator FoxAnimator;
    public GameObject Main_Camera;
   
    public float sw;
    public float sh;

    
    public virtual void Start() {
        // Restores normal time on each scene load, because the end screens leave timeScale at zero
        // before reloading.
        Time.timeScale = 1;
        sw = Screen.width;
        sh = Screen.height;

       
    }
   
		
	    
    public virtual void Update () {
    }

    public virtual void OnCollisionEnter (Collision col) {
        if (col.gameObject.tag == "Spikes")
        {
            Debug.Log("collided with spikes");
            isGameOver = true;
           
           

        }

        if (col.gameObject.tag == "AnimalWalk")
        {
 
            isGameOver = true;
            Debug.Log("Collided with animals");
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Animals")
        {
            Debug.Log("Walk animation started");
            FoxAnimator.SetBool("isWalk", true);
            isAttack = true; 
            
                        
        }

        if (other.gameObject.tag == "GameClear")
        {
            Debug.Log("You Win");
            isGameClear = true;
        }
    }
    
    public virtual void OnGUI() {
        if (isGameOver == true)
        {
            // Rects are fractions of the screen: on a 1000 by 600 screen the image starts at x
            // 400, y 200 and is about 286 by 133.
            GUI.DrawTexture(new Rect(sw / 2.5f, sh / 3, sw / 3.5f, sh / 4.5f), GameOverTex);
            if (GUI.Button(new Rect(sw / 2.5f, sh / 2.15f, sw / 3.4f, sh / 12), string.Empty, GUIStyle.none))
            {
                isGameOver = false;
                Application.LoadLevel("demo escenary");
               
            }
            // Set on every GUI pass while the flag holds, which freezes deltaTime-driven motion
            // such as AnimalMove's steps.
            Time.timeScale = 0;
        }

        #region GamewinScreen

        if (isGameClear == true)
        {
            GUI.DrawTexture(new Rect(sw / 2.5f, sh / 3, sw / 3.5f, sh / 4.5f), GameClearTex);
            if (GUI.Button(new Rect(sw / 2.5f, sh / 2.15f, sw / 3.4f, sh / 12), string.Empty, GUIStyle.none))
            {
                isGameClear = false;
                Application.LoadLevel("demo escenary");
            }
            Time.timeScale = 0;
        }



        #endregion

        }

     public virtual void Main() {
}
}
