/*
 * Moves forward or back between three panels by activating one and deactivating the other two.
 */
using UnityEngine;

public class FlowManager : MonoBehaviour
{
    //Método para avançar para o próximo panel
    public GameObject previousPanel;
    public GameObject currentPanel;
    public GameObject nextPanel;

    public void NextPanel()
    {
        // The previous panel is also hidden so that only the destination panel stays visible.
        nextPanel.gameObject.SetActive(true);
        currentPanel.gameObject.SetActive(false);
        previousPanel.gameObject.SetActive(false);
    }

    public void PreviousPanel()
    {
        previousPanel.gameObject.SetActive(true);
        currentPanel.gameObject.SetActive(false);
        nextPanel.gameObject.SetActive(false);
    }
}
