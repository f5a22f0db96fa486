using System.Collections;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Vuforia;

/// <summary>
/// Runs the fullscreen video: controls, time labels and progress head. It restores the AR view when
/// the clip ends or Escape is pressed.
/// </summary>
public class PlayVideo : MonoBehaviour
{
	public VideoPlayer player;
	public Canvas videoCanvas;
	public GameObject videoPanel;
	public Sprite playButtonSprite;
	public Sprite pauseButtonSprite;
	public Image imgButton;
	public Text currentMinutes;
	public Text currentSeconds;
	public Text totalMinutes;
	public Text totalSeconds;
	public Canvas menuCanvas;
	public PlayHeadMover playHeadMover;

	private Coroutine removeCoroutine;

	//Esse método é chamado toda vez que esse componente é ativado na tela
	void OnEnable()
    {
    	// This runs each time ModalPanel enables the component. The controls panel hides itself
    	// after 5 seconds.
    	player.Play();
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    	videoCanvas.gameObject.SetActive(true);
	    videoPanel.gameObject.SetActive(true);
	    removeCoroutine = StartCoroutine(RemoveAfterSeconds(5, videoPanel));

        Debug.Log("Script was enabled");
    }

    //Atualiza os valores programados na UI para cada frame
    void Update()
    {
        if (player.isPlaying) {
        	SetCurrentTime();
            playHeadMover.MovePlayHead(CalculatePlayedFraction());
        }

        // Recomputed every frame once prepared, so the label follows the current clip.
        if (player.isPrepared) {
        	SetTotalTime();
        }

        // Removing before adding keeps exactly one Terminate handler, even though this runs every
        // frame.
        player.loopPointReached -= Terminate;
        player.loopPointReached += Terminate;

        // Escape undoes HideCanvas and OnEnable: tracking restarts, rotation is freed and the menu
        // returns.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            player.Stop();
            player.enabled = false;
            // Disabling this stops Update. ModalPanel enables it again for the next video.
            this.enabled = false;
            videoCanvas.gameObject.SetActive(false);
            TrackerManager.Instance.GetTracker<ObjectTracker>().Start();
            Screen.orientation = ScreenOrientation.AutoRotation;
            menuCanvas.gameObject.SetActive(true);

            Debug.Log("Got escape key down");
        }
    }

    //Apaga o objeto após um número de segundos
    IEnumerator RemoveAfterSeconds(int seconds,  GameObject obj)
    {
        yield return new WaitForSeconds(seconds);
        obj.SetActive(false);
        Debug.Log("Time reached");
    }

    //Caso o objeto esteja oculto, ao clicar na tela manda ele para frente e apaga passados 5 segs
    //Caso esteja ativado quando clicado apaga ele e para a coroutine que o deleta passados 5 segs
    public void HideVideoCanvas() {

        if (videoPanel.activeInHierarchy) {
            videoPanel.gameObject.SetActive(false);
            if (removeCoroutine != null) {
                StopCoroutine(removeCoroutine);
            }
            Debug.Log("VideoPanel SetActive False");
        } else {
            videoPanel.gameObject.SetActive(true);
            removeCoroutine = StartCoroutine(RemoveAfterSeconds(5, videoPanel));
            Debug.Log("VideoPanel SetActive True");
        }
    }

    //Método pra iniciar e parar o vídeo
    public void PlayPause()
    {
        
        if (player.isPlaying)
        {
            player.Pause();
            imgButton.sprite = playButtonSprite;
            Debug.Log("Paused");
        }
        else
        {
            player.Play();
            imgButton.sprite = pauseButtonSprite;
        	Debug.Log("Played");
        }
    }

    //Define o tempo corrido da string de tempo atual do vídeo
    void SetCurrentTime () {

        // Example: time 125.7 s gives "02" and "05". Minutes are not capped at 59.
        string m = Mathf.Floor((int)player.time / 60).ToString("00");
        string s = ((int)player.time % 60).ToString("00");

        currentMinutes.text = m;
        currentSeconds.text = s;
    }

    //Define o texto do tempo total no objeto do canvas
    void SetTotalTime () {
        // Example: 3000 frames at 30 fps gives 100 s, shown as 01:40. Minutes wrap each hour, so
        // hours are not shown.
        double totalSecs = player.frameCount / player.frameRate;

        Debug.Log(totalSecs);

        TimeSpan totalSecondsTimespan = TimeSpan.FromSeconds(totalSecs);

        Debug.Log(totalSecondsTimespan);

        string m = totalSecondsTimespan.Minutes.ToString("00");
        string s = totalSecondsTimespan.Seconds.ToString("00");

        totalMinutes.text = m;
        totalSeconds.text = s;
    }

    //Calcula o tanto que a barra do vídeo deve percorrer
    double CalculatePlayedFraction() {
        // Example: frame 750 of 3000 gives 0.25 for the play head.
        return (double) player.frame / player.frameCount;
    }

    //Termina o vídeo
    //Para o vídeo e desativa todos os componentes necessários
    public void Terminate(VideoPlayer vp) {
        vp.Stop();
        player.enabled = false;
        videoCanvas.gameObject.SetActive(false);
        TrackerManager.Instance.GetTracker<ObjectTracker>().Start();
        Screen.orientation = ScreenOrientation.AutoRotation;
        menuCanvas.gameObject.SetActive(true);
        // Disabling this last stops Update and lets OnEnable run again for the next video.
        this.enabled = false;
        Debug.Log("Terminated");
    }

}
