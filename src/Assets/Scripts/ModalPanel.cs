using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Vuforia;

//Script responsável por ativar e desativar os painéis de informação da UI e criar a mecânica de vídeo de cada um deles
public class ModalPanel : MonoBehaviour
{
	public Text title;
	public Text description;
	public Button videoButton;
	public Button okButton;
	public GameObject modalPanelObject;
	public GameObject videoPlayer;
	private VideoPlayer player;
	public Canvas menuCanvas;

	private static PlayVideo playVideo;
	/// <summary>
	/// Shared cache filled on the first Instance call.
	/// </summary>
	private static ModalPanel modalPanel;

	//Pega a instância da classe ModalPanel
	public static ModalPanel Instance()
    {
        // A destroyed object compares as false, so a reference left from an unloaded scene
        // triggers a fresh lookup. FindObjectOfType only finds active objects.
        if(!modalPanel)
        {
            modalPanel = FindObjectOfType(typeof(ModalPanel)) as ModalPanel;
            if(!modalPanel) {
                Debug.LogError("There needs to be one active ModalPanel script on a GameObject in your scene.");
            }
        }

        return modalPanel;
    }

	//Método chamado quando o jogador aperta uma tecla cuja função pode ser melhor explicada por um vídeo
	//Ativa o panel de mensagem, dentro ativa também o vídeo de informação e atribui métodos aos botões dessa janela
	//OkButton serve pra fechar o painel daquela tecla
	//VideoButton serve para fechar o painel e disparar o vídeo informativo
	public void InfoVideo(string title, string description, string sVideoPlayer)
    {
        modalPanelObject.SetActive(true);
        videoButton.gameObject.SetActive(true);
        okButton.gameObject.SetActive(true);

        this.title.text = title;
        this.description.text = description;

        // GameObject.Find only returns active objects, so the named player object must be active
        // when the panel opens. If it isn't, videoPlayer is null and GetComponent throws.
        videoPlayer = GameObject.Find(sVideoPlayer);
        player = videoPlayer.GetComponent<VideoPlayer>();
        playVideo = videoPlayer.GetComponent<PlayVideo>();

        // The buttons are shared by every key. Without clearing, each opening would add another
        // set of listeners.
        videoButton.onClick.RemoveAllListeners();
        // Listeners run in order: the panel closes, then tracking stops and the menu hides, then
        // the video starts.
        videoButton.onClick.AddListener(ClosePanel);
        videoButton.onClick.AddListener(HideCanvas);
        videoButton.onClick.AddListener(InitiateVideo);

        okButton.onClick.RemoveAllListeners();
        okButton.onClick.AddListener(ClosePanel);
    }

	//Método chamado sempre que o painel de informações abrir sem vídeo
	//Ativa o painel, desativa o botão do vídeo, mantém ativo o entendi e atribui um método de fecha pra sí
    public void Info (string title, string description)
    {
        modalPanelObject.SetActive(true);
        okButton.gameObject.SetActive(true);
        videoButton.gameObject.SetActive(false);

        okButton.onClick.RemoveAllListeners();
        okButton.onClick.AddListener(ClosePanel);

        this.title.text = title;
        this.description.text = description;
    }

    public void ClosePanel()
    {
        modalPanelObject.SetActive(false);
        // The video button is hidden too, so the next panel starts with it hidden.
        videoButton.gameObject.SetActive(false);
    }

	//Ativa o componente que mostrará o vídeo da tela, ativa os scripts responsáveis pela reprodução do vídeo, chama o método do VideoPlayer que começa a tocar o vídeo
    public void InitiateVideo()
    {
   		videoPlayer.gameObject.SetActive(true);
        // Enabling PlayVideo runs its OnEnable, which starts playback, switches to landscape and
        // shows the video canvas.
        playVideo.enabled = true;
        player.enabled = true;
        player.Play();
    }

	//Desativa o scanner de QRCode enquanto o vídeo está em reprodução e desativa o menu também
    public void HideCanvas()
    {
    	// PlayVideo restarts the tracker when the clip ends or Escape is pressed.
    	TrackerManager.Instance.GetTracker<ObjectTracker>().Stop();
    	menuCanvas.gameObject.SetActive(false);
    }
}
