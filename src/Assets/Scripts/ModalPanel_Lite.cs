/*
 * Shows the key-information panel for the streaming build. It keeps one shared instance, fills in
 * the title and description, and sets which buttons appear and what they do. For video keys it
 * stores a remote address on a VideoPlayer that is assigned in the inspector. The video button
 * then closes the panel, stops object tracking, hides the menu and starts playback.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Vuforia;

//Mesma coisa que ModalPanel mas para o App Lite
public class ModalPanel_Lite : MonoBehaviour
{
	public Text title;
	public Text description;
	public Button videoButton;
	public Button okButton;
	public GameObject modalPanelObject;
	public VideoPlayer videoPlayer;
	public Canvas videoCanvas;
	public Canvas menuCanvas;

	/// <summary>
	/// This is filled on the first Instance call and reused after that. If no active panel exists,
	/// it stays null and the search is repeated on each call.
	/// </summary>
	private static ModalPanel_Lite modalPanelLite;

	public static ModalPanel_Lite Instance()
    {
        if(!modalPanelLite)
        {
            modalPanelLite = FindObjectOfType(typeof(ModalPanel_Lite)) as ModalPanel_Lite;
            if(!modalPanelLite) {
                Debug.LogError("There needs to be one active ModalPanel script on a GameObject in your scene.");
            }
        }

        return modalPanelLite;
    }

    public void InfoVideoLite(string title, string description, string url)
    {
        modalPanelObject.SetActive(true);
        videoButton.gameObject.SetActive(true);
        okButton.gameObject.SetActive(true);

        // Listeners are cleared first so repeated opens do not stack duplicate handlers. They run
        // in order: close the panel, hide the menu and tracking, then start the video.
        videoButton.onClick.RemoveAllListeners();
        videoButton.onClick.AddListener(ClosePanel);
        videoButton.onClick.AddListener(HideCanvas);
        videoButton.onClick.AddListener(InitiateVideo);

        okButton.onClick.RemoveAllListeners();
        okButton.onClick.AddListener(ClosePanel);

        this.title.text = title;
        this.description.text = description;

        // Playback is not started here. The new url is used the next time Play runs in
        // InitiateVideo.
        videoPlayer.url = url;
    }

    public void InfoLite (string title, string description)
    {

    	// The video button is hidden first, so a text-only key never shows the video option left
    	// over from a video key.
    	videoButton.gameObject.SetActive(false);
        modalPanelObject.SetActive(true);
        okButton.gameObject.SetActive(true);

        okButton.onClick.RemoveAllListeners();
        okButton.onClick.AddListener(ClosePanel);

        this.title.text = title;
        this.description.text = description;
    }

    public void ClosePanel()
    {
        modalPanelObject.SetActive(false);
        videoButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// Activating the player object also enables PlayVideo_Lite, if it sits on that object, which
    /// starts the progress UI and the landscape orientation.
    /// </summary>
    public void InitiateVideo()
    {
   		videoCanvas.gameObject.SetActive(true);
    	videoPlayer.gameObject.SetActive(true);
        videoPlayer.Play();
    }

    /// <summary>
    /// Tracking stays stopped until PlayVideo_Lite restarts it on Escape or when the video ends.
    /// </summary>
    public void HideCanvas()
    {
    	TrackerManager.Instance.GetTracker<ObjectTracker>().Stop();
    	menuCanvas.gameObject.SetActive(false);
    }
}
