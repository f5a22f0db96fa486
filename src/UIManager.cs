/*
 * Shows only the object named by the saved ActiveTarget preference, deactivating the other objects
 * tagged Target, and hides ghostCheck at start; OpenMenu and CloseMenu swap which of the two
 * canvases is visible.
 */
using System.Collections.Generic;
using UnityEngine;
using Vuforia;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
    public GameObject menuButtonCanvas;
    public GameObject menuCanvas;
    public GameObject activeTarget;
    public List<GameObject> allTargets;
    public string targetName;
    public GameObject ghostCheck;

    // Start is called before the first frame update
    void Start()
    {
        foreach (GameObject target in GameObject.FindGameObjectsWithTag("Target"))
        {
            allTargets.Add(target);
        }

        targetName = PlayerPrefs.GetString("ActiveTarget");
        activeTarget = GameObject.Find(targetName);

        // When no object bears the saved name, Find gives null, nothing is removed, and every
        // tagged target is hidden.
        allTargets.Remove(activeTarget);
        foreach (GameObject target in allTargets)
        {
            target.SetActive(false);
        }

        ghostCheck.gameObject.SetActive(false);
    }

    public void OpenMenu()
    {
        menuButtonCanvas.gameObject.SetActive(false);
        menuCanvas.gameObject.SetActive(true);
    }

    public void CloseMenu()
    {
        menuCanvas.gameObject.SetActive(false);
        menuButtonCanvas.gameObject.SetActive(true);
    }
}
