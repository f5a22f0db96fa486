/*
 * Lets the player pick which object is the active target, with a check mark showing the choice.
 * The choice is remembered in PlayerPrefs under ActiveTarget. Each selector reapplies the saved
 * choice when it wakes.
 */
using UnityEngine;

public class SelectorSet : MonoBehaviour
{
    private GameObject oldCheck;
    public GameObject newCheck;
    private GameObject oldTarget;
    public GameObject newTarget;
    public string targetName;

    void Awake()
    {
        //Verifica se algum target está ativo e desativa ele
        targetName = newTarget.name;

        // Only the selector whose target name matches the saved value acts, swapping out the
        // currently active Target and Check for its own.
        if (PlayerPrefs.GetString("ActiveTarget") == targetName) {
            oldCheck = GameObject.FindWithTag("Check");
            if (oldCheck != null) {
                oldCheck.gameObject.SetActive(false);
            }
            // FindWithTag returns only an active object, so this relies on one Target still being
            // active when Awake runs.
            oldTarget = GameObject.FindWithTag("Target");
            oldTarget.gameObject.SetActive(false);
            newTarget.gameObject.SetActive(true);
            newCheck.gameObject.SetActive(true);
        }
    }

    public void SelectNew()
    {
        //Desativa o antigo e ativa o novo
        oldCheck = GameObject.FindWithTag("Check");
        oldCheck.gameObject.SetActive(false);
        oldTarget = GameObject.FindWithTag("Target");
        oldTarget.gameObject.SetActive(false);
        newCheck.gameObject.SetActive(true);
        newTarget.gameObject.SetActive(true);
        // The name is saved so that the matching selector restores this choice in Awake on the
        // next load.
        PlayerPrefs.SetString("ActiveTarget", targetName);
    }
}
