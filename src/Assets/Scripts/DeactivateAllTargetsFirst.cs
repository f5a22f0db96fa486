/*
 * On start, hides every active object tagged Target, then turns on the ghost target and its check
 * mark as the default selection.
 */
using System.Collections.Generic;
using UnityEngine;

public class DeactivateAllTargetsFirst : MonoBehaviour
{
    public GameObject ghostTarget;
    public GameObject ghostCheck;

    public List<GameObject> allTargets;

    void Start()
    {
        // FindGameObjectsWithTag returns only active objects, so targets that start inactive are
        // left as they are.
        GameObject[] targets = GameObject.FindGameObjectsWithTag("Target");
        foreach (GameObject target in targets)
        {
            target.SetActive(false);
        }

        // These run after the loop, so the ghost target ends up active even if it carries the
        // Target tag.
        ghostTarget.gameObject.SetActive(true);
        ghostCheck.gameObject.SetActive(true);
    }
}
