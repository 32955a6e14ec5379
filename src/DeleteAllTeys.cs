/*
 * Erases every PlayerPrefs key once, when this component's Start runs.
 */
using UnityEngine;

public class DeleteAllTeys : MonoBehaviour
{
    void Start()
    {
        PlayerPrefs.DeleteAll();
    }
}
