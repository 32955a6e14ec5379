/*
 * Loads the scene at build index 1 when OnBut is invoked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonLevel : MonoBehaviour
{
    public void OnBut()
    { 
        Application.LoadLevel(1);
    }
}
