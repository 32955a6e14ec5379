/*
 * Handles one quiz answer click. Unless end is set, it adds one to GameSystem.state on the
 * MainCamera-tagged object and shows panelActivate. When end is set, it loads scene index 2
 * instead. In both cases each counter whose flag is set gets one added, and the button's parent is
 * hidden in the same call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonPlay : MonoBehaviour
{
    [SerializeField] private bool _autism;
    [SerializeField] private bool _pidor;
    [SerializeField] private bool _neAutism;
    [SerializeField] private GameObject panelActivate;
    [SerializeField] private bool end = false;
    [SerializeField] private bool startAds;

    public void OnButtonPlay()
    {
        if (!end)
        {
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<GameSystem>().state += 1;
        }
        if (end)
        {
            Application.LoadLevel(2);
        }

        if (_autism)
        {
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<GameSystem>().autism += 1;
        }

        if (_pidor)
        {
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<GameSystem>().pidor += 1;
        }

        if (_neAutism)
        {
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<GameSystem>().neAutist += 1;
        }


        if (!end && !panelActivate.activeSelf)
        {
            panelActivate.SetActive(true);
        }

        // Assumes the button has a parent transform.
        if (gameObject.transform.parent.gameObject.activeSelf)
        {
            gameObject.transform.parent.gameObject.SetActive(false);
        }

    }
}
