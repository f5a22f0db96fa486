/*
 * Runs the on-screen controls for a streamed video while the player object is active. On enable it
 * forces landscape and schedules the control overlay to hide. Each frame it updates the elapsed
 * time, the total time and the progress marker, and shows a loading indicator until the stream is
 * prepared. Escape, or reaching the end of the clip, restores the menu, object tracking and
 * auto-rotation and deactivates the player object.
 */
using System.Collections;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Vuforia;

public class PlayVideo_Lite : MonoBehaviour
{
	public VideoPlayer videoPlayer;
	public Canvas videoCanvas;
	public GameObject videoPanel;
	public Sprite playButtonSprite;
	public Sprite pauseButtonSprite;
	public Image imgButton;
	public Image loading;
	public Text currentMinutes;
	public Text currentSeconds;
	public Text totalMinutes;
	public Text totalSeconds;
	public Canvas menuCanvas;
	public PlayHeadMover playHeadMover;

	/// <summary>
	/// This holds the pending auto-hide coroutine so a tap that hides the overlay early can cancel
	/// it.
	/// </summary>
	private Coroutine removeCoroutine;

	/// <summary>
	/// OnEnable runs each time the player object is activated by InitiateVideo, so the three-second
	/// hide timer restarts for every video.
	/// </summary>
	void OnEnable()
    {
    	Screen.orientation = ScreenOrientation.LandscapeLeft;
    	removeCoroutine = StartCoroutine(RemoveAfterSeconds(3, videoPanel));
    }

    void Update()
    {
        if (videoPlayer.isPlaying) {
        	SetCurrentTime();
            playHeadMover.MovePlayHead(CalculatePlayedFraction());
        }

        // isPrepared stays false while the remote clip is loading, so the spinner shows until
        // frameCount and frameRate are known.
        if (videoPlayer.isPrepared) {
        	SetTotalTime();
        	loading.gameObject.SetActive(false);
        } else {
        	loading.gameObject.SetActive(true);
        }

        // Removing before adding keeps exactly one Terminate subscription, even though this line
        // runs every frame; each -= removes at most one copy.
        videoPlayer.loopPointReached -= Terminate;
        videoPlayer.loopPointReached += Terminate;

        // Deactivating the player object at the end triggers OnDisable, so Update stops until the
        // next video is started.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            videoPlayer.Stop();
            videoCanvas.gameObject.SetActive(false);
            TrackerManager.Instance.GetTracker<ObjectTracker>().Start();
            Screen.orientation = ScreenOrientation.AutoRotation;
            menuCanvas.gameObject.SetActive(true);
            videoPlayer.gameObject.SetActive(false);
        }
    }

    IEnumerator RemoveAfterSeconds(int seconds,  GameObject obj)
    {
        yield return new WaitForSeconds(seconds);
        obj.SetActive(false);
    }

    /// <summary>
    /// Each tap toggles the overlay. When it is shown again it hides itself after 5 seconds, not
    /// the 3 used on enable.
    /// </summary>
    public void HideVideoCanvas() {

        if (videoPanel.activeInHierarchy) {
            videoPanel.gameObject.SetActive(false);
            if (removeCoroutine != null) {
                StopCoroutine(removeCoroutine);
            }
        } else {
            videoPanel.gameObject.SetActive(true);
            removeCoroutine = StartCoroutine(RemoveAfterSeconds(5, videoPanel));
        }
    }

    public void PlayPause()
    {
        
        if (videoPlayer.isPlaying)
        {
            videoPlayer.Pause();
            imgButton.sprite = playButtonSprite;
        }
        else
        {
            videoPlayer.Play();
            imgButton.sprite = pauseButtonSprite;
        }
    }

    void SetCurrentTime () {

        // For example, at 125.7 s (int) gives 125, 125/60 is 2 and 125%60 is 5, so the display
        // shows "02" and "05".
        string m = Mathf.Floor((int)videoPlayer.time / 60).ToString("00");
        string s = ((int)videoPlayer.time % 60).ToString("00");

        currentMinutes.text = m;
        currentSeconds.text = s;
    }

    void SetTotalTime () {
        // For example, 3000 frames at 30 fps gives 100 s, a TimeSpan of 1 minute 40, shown as "01"
        // and "40". Hours are dropped from the minutes field.
        double totalSecs = videoPlayer.frameCount / videoPlayer.frameRate;

        TimeSpan totalSecondsTimespan = TimeSpan.FromSeconds(totalSecs);

        string m = totalSecondsTimespan.Minutes.ToString("00");
        string s = totalSecondsTimespan.Seconds.ToString("00");

        totalMinutes.text = m;
        totalSeconds.text = s;
    }

    double CalculatePlayedFraction() {
        // For example, frame 150 of 3000 gives 0.05, which places the marker 5% of the way from
        // start to end.
        return (double) videoPlayer.frame / videoPlayer.frameCount;
    }

    /// <summary>
    /// This is called by loopPointReached when the clip finishes. It undoes what HideCanvas and
    /// InitiateVideo set up, in the same way as the Escape branch.
    /// </summary>
    public void Terminate(VideoPlayer vp) {
        vp.Stop();
        videoCanvas.gameObject.SetActive(false);
        TrackerManager.Instance.GetTracker<ObjectTracker>().Start();
        videoPlayer.gameObject.SetActive(false);
        Screen.orientation = ScreenOrientation.AutoRotation;
        menuCanvas.gameObject.SetActive(true);
    }

}
