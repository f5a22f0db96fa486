using UnityEngine;

public class FirstTime : MonoBehaviour
{
    public GameObject onboardingCanvas; //Canvas do onboarding
    public GameObject canvasMenu; //Canvas do menu
    public GameObject uiManager; //Objeto que possue o script do sistema de messagem temporária

    /// <summary>
    /// GetInt returns 0 when the key is absent, so on a first run the onboarding canvas stays as
    /// the scene set it.
    /// </summary>
    void Start()
    {
        //Caso o jogador já tenha feito o onboarding, esse bloco de código desativa o canvas do onboarding e ativa o menu
        if (PlayerPrefs.GetInt("Onboarded") == 1)
        {
            onboardingCanvas.gameObject.SetActive(false);
            canvasMenu.gameObject.SetActive(true);
            uiManager.gameObject.SetActive(true);
        }
    }

    //Método chamado quando o jogador confirma que completou o processo manualmente, muda a chave Onboarded para 1
    public void Completed()
    {
        // The flag is saved in PlayerPrefs, so the next Start skips onboarding.
        PlayerPrefs.SetInt("Onboarded", 1);
        uiManager.gameObject.SetActive(true);
    }
}
