/*
 * But hides _parent if it is active. ButURL opens a store page and stores t_myads as 1 in
 * PlayerPrefs, saving it at once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonQuit : MonoBehaviour
{
    public GameObject _parent;
    
    public void But()
    {
        if (_parent.activeSelf)
        {
            _parent.SetActive(false); 
        }
    }
    public void ButURL()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.quizapp");
        PlayerPrefs.SetInt("t_myads", 1);
        PlayerPrefs.Save();
    }
}
