using UnityEngine;

public class BackToAR : MonoBehaviour
{
    public GameObject currentPanel; //Panel atual
    public GameObject canvasMenuButton; //Canvas com botão para retornar
    public GameObject modalCanvas; //Canvas com os modal panels
    public GameObject readyMessage; //Mensagem "vá para frente da sua tela, aperte ok e comece à explorar"
    public GameObject onboardingCanvas; //Canvas onde estão as mesagens de onboarding

    /// <summary>
    /// Returns to the AR view from a menu panel. It hides the current panel and shows the menu
    /// button and the modal canvas.
    /// </summary>
    public void BackToAr()
    {
        currentPanel.gameObject.SetActive(false);
        canvasMenuButton.gameObject.SetActive(true);
        modalCanvas.gameObject.SetActive(true); //Esse aqui é do canvas cai em AR depois da introdução
    }

    /// <summary>
    /// Used on the first entry after onboarding. It also hides the onboarding canvas and shows the
    /// ready message.
    /// </summary>
    public void FirstToAR()
    {
        currentPanel.gameObject.SetActive(false);
        canvasMenuButton.gameObject.SetActive(true);
        onboardingCanvas.gameObject.SetActive(false);
        modalCanvas.gameObject.SetActive(true);
        readyMessage.gameObject.SetActive(true);
    }
}
