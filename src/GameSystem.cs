/*
 * Holds the counters and question number that ButtonPlay increments, and redraws two question
 * labels every frame. While panel is active, it maps the counters to a result code and saves it
 * under the PlayerPrefs key autism.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameSystem : MonoBehaviour
{
   [HideInInspector] public int autism;
   [HideInInspector] public int pidor;
   [HideInInspector] public int neAutist;
   public GameObject panel;
   public GameObject startPanel;
   public Text[] _texts;
   public int state = 1;
   /// <summary>
   /// Clears the stored result code so a previous one never carries into a new quiz.
   /// </summary>
   void Start()
   {
       PlayerPrefs.DeleteKey("autism");
   }

   // Update is called once per frame
   void Update()
   {
       // Both labels show the same text, and the total is fixed at 14.
       _texts[0].text ="вопрос: " +  state + "/14";
       _texts[1].text ="вопрос: " +  state + "/14";
       if(panel.activeSelf){ 
           if (autism > neAutist)	
            { 
                   
              // The checks run in order, and later ones overwrite earlier ones. For example,
              // autism 10 and neAutist 3 give a difference of 7, so code 1 is set (or 3 if pidor
              // is 6 or more), and then autism > 8 replaces it with 2. A difference of 11 or more
              // only gets a code from the autism > 8 check, which it always passes.
              if(autism - neAutist >= 5 && autism - neAutist < 11){ 
           	
                  if(pidor >= 6){ 
                      PlayerPrefs.SetInt("autism", 3 );
                  }else
                  PlayerPrefs.SetInt("autism", 1 );
                  PlayerPrefs.Save();
              }
			
			
              if(autism - neAutist < 5){
			
                  PlayerPrefs.SetInt("autism", 4 );
                  PlayerPrefs.Save();
              }
			
              if(autism > 8){
			
                  PlayerPrefs.SetInt("autism", 2 );
                  PlayerPrefs.Save();
              }
			

            }		
            // Ties, including both counters at zero, give code 5.
            if(autism <= neAutist)
            {	
               PlayerPrefs.SetInt("autism", 5 );
               PlayerPrefs.Save();
            }
       }
   }
}
