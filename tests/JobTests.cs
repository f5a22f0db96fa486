/*
 * Drives the app's scenes through Player with text commands ("tap" a named object, "wait" seconds,
 * "back", "slide" a value). It checks the outcome by finding objects by name and reading their
 * components, PlayerPrefs, screen orientation and the AR object tracker. xUnit builds a new
 * instance for each test, so the constructor's reset runs before every test and each one starts at
 * onboarding in scene 0 unless it loads another scene. Persistence tests save through taps, call
 * Player.Load again and read the restored state. Video tests pass time with "wait", which moves
 * VideoPlayer.time forward until the last frame stops the clip.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using Vuforia;
using Xunit;

//O estado do motor é estático: um teste de cada vez
[assembly: CollectionBehavior(DisableTestParallelization = true)]

//Um teste por tarefa do app, na cena do exemplo, dirigida como o exemplo a dirige
public class JobTests
{
    /// <summary>
    /// TrackerManager.Instance is a static singleton holding one ObjectTracker, so its IsActive
    /// state carries over from one test to the next.
    /// </summary>
    static ObjectTracker Tracker { get { return TrackerManager.Instance.GetTracker<ObjectTracker>(); } }

    /// <summary>
    /// The order matters: prefs, orientation and tracker are reset before Player.Load(0), so the
    /// scene's scripts read a clean state while loading.
    /// </summary>
    public JobTests()
    {
        PlayerPrefs.DeleteAll();
        Screen.orientation = ScreenOrientation.AutoRotation;
        Tracker.Start();
        Player.Load(0);
    }

    /// <summary>
    /// Commands run one after another in the given order, each on the state the previous one left.
    /// </summary>
    static void Run(params string[] commands)
    {
        foreach (string command in commands) Player.Run(command);
    }

    /// <summary>
    /// Takes the shortest onboarding path, choosing the ABNT keyboard, so later taps reach the AR
    /// scene with the menu button.
    /// </summary>
    static void Onboard()
    {
        Run("tap Proximo", "tap ABNT", "tap Comecar");
    }

    /// <summary>
    /// An object counts as shown only when GameObject.Find returns it. A hidden panel therefore
    /// reads the same as a missing one.
    /// </summary>
    static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    static Text TextOf(string name)
    {
        // Throws a NullReferenceException when no object by that name is found, which fails the
        // test at that line.
        return GameObject.Find(name).GetComponent<Text>();
    }

    static string[] Keyboards()
    {
        // The names of every object tagged "Target", in the order Find returns them. The tests
        // expect exactly one.
        return GameObject.FindGameObjectsWithTag("Target").Select(t => t.name).ToArray();
    }

    /// <summary>
    /// Every way out of a video, whether the back button or the clip's end, must restore all five
    /// of these at once.
    /// </summary>
    static void AssertBackInAR(VideoPlayer video)
    {
        Assert.False(video.isPlaying);
        Assert.False(Shown("VideoCanvas"));
        Assert.True(Shown("MenuButtonCanvas"));
        Assert.True(Tracker.IsActive);
        Assert.Equal(ScreenOrientation.AutoRotation, Screen.orientation);
    }

    [Fact]
    public void OnboardingRunsOnceAndSavesIt()
    {
        Assert.True(Shown("Boas_Vindas"));
        // Before a keyboard is chosen, the ghost keyboard is the only target.
        Assert.Equal(new[] { "Teclado_Fantasma" }, Keyboards());
        Run("tap Proximo", "tap Anterior");
        Assert.True(Shown("Boas_Vindas"));
        Run("tap Proximo", "tap ABNT");
        Assert.True(Shown("Pronto"));
        Assert.False(Shown("Escolha"));
        Run("tap Comecar");
        Assert.False(Shown("OnboardingCanvas"));
        Assert.True(Shown("MenuButtonCanvas") && Shown("ReadyMessage") && Shown("ModalCanvas"));
        // This saved flag is why the reload below opens straight on the menu button, with no
        // onboarding.
        Assert.Equal(1, PlayerPrefs.GetInt("Onboarded"));

        Player.Load(0);
        Assert.False(Shown("OnboardingCanvas"));
        Assert.True(Shown("Menu"));
    }

    [Fact]
    public void MenuOpensClosesAndItsPanelsGoBackToAR()
    {
        Onboard();
        Run("tap Menu");
        Assert.True(Shown("MenuCanvas"));
        Assert.False(Shown("Menu"));
        Run("tap Fechar");
        Assert.False(Shown("MenuCanvas"));
        Assert.True(Shown("Menu"));
        Run("tap Menu", "tap Configuracoes");
        Assert.False(Shown("MenuCanvas") || Shown("ModalCanvas"));
        // Configuracoes is expected to be the last root transform, after the other canvases.
        Assert.Same(GameObject.Find("Configuracoes").transform, Transform.roots.Last());
        Run("tap Voltar");
        Assert.False(Shown("Configuracoes"));
        Assert.True(Shown("Menu") && Shown("ModalCanvas"));
    }

    [Fact]
    public void ChosenKeyboardIsSavedAndBroughtBack()
    {
        Onboard();
        Run("tap Menu", "tap Teclados");
        Assert.True(Shown("Check_ABNT"));
        Run("tap Notebook");
        // Choosing a keyboard swaps the single tracked target and saves its name under
        // "ActiveTarget".
        Assert.Equal(new[] { "Teclado_Notebook" }, Keyboards());
        Assert.True(Shown("Check_Notebook"));
        Assert.False(Shown("Check_ABNT"));
        Assert.Equal("Teclado_Notebook", PlayerPrefs.GetString("ActiveTarget"));

        Player.Load(0);
        Assert.Equal(new[] { "Teclado_Notebook" }, Keyboards());
        Run("tap Menu", "tap Teclados");
        Assert.True(Shown("Check_Notebook"));
        Assert.False(Shown("Check_ABNT"));

        //Escolhido sem terminar o onboarding: no recomeço só o check salvo fica, sem o fantasma
        PlayerPrefs.DeleteAll();
        Player.Load(0);
        Run("tap Proximo", "tap Notebook");
        Player.Load(0);
        Run("tap Proximo");
        Assert.True(Shown("Check_Notebook"));
        Assert.False(Shown("Check_Fantasma"));
    }

    [Fact]
    public void KeyOpensItsExplanation()
    {
        Onboard();
        Run("tap shift");
        // Shift has an explanation but no video. Ctrl below has both.
        Assert.Equal("Shift", TextOf("Titulo").text);
        Assert.StartsWith("Utilize para alternar", TextOf("Descricao").text);
        Assert.False(Shown("Video"));
        Run("tap ctrl");
        Assert.Equal("Control (Ctrl)", TextOf("Titulo").text);
        Assert.True(Shown("Video"));
        Run("tap Entendi");
        Assert.False(Shown("ModalPanel"));
    }

    [Fact]
    public void VideoPlaysInLandscapeUntilBackOrItsEnd()
    {
        Onboard();
        Run("tap ctrl", "tap Video");
        VideoPlayer video = GameObject.Find("VideoPlayer_Ctrl").GetComponent<VideoPlayer>();
        Assert.True(video.isPlaying && Shown("VideoCanvas"));
        Assert.False(Shown("MenuButtonCanvas") || Shown("ModalPanel"));
        Assert.False(Tracker.IsActive);
        // Playing a video turns the tracker off and forces landscape. AssertBackInAR checks that
        // both are undone.
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
        Run("back");
        AssertBackInAR(video);

        // The Ctrl clip is still playing after 41.8 s and has ended by 41.9 s. So the end, through
        // loopPointReached, must bring the app back to AR on its own.
        Run("tap ctrl", "tap Video", "wait 41.8");
        Assert.True(video.isPlaying);
        Run("wait 0.1");
        AssertBackInAR(video);
    }

    [Fact]
    public void VideoControlsShowTheTimesMoveThePlayheadAndHide()
    {
        Onboard();
        // The controls are still up at 4.8 s and gone by 5.0 s. Each tap on Tela toggles them.
        Run("tap function", "tap Video", "wait 4.8");
        Assert.True(Shown("Controles"));
        Run("wait 0.2");
        Assert.False(Shown("Controles"));
        Run("tap Tela");
        Assert.True(Shown("Controles"));
        Run("tap Tela");
        Assert.False(Shown("Controles"));
        Run("tap Tela", "tap PlayPause");
        VideoPlayer video = GameObject.Find("VideoPlayer_Função").GetComponent<VideoPlayer>();
        Assert.False(video.isPlaying);
        // The button's sprite shows the action a tap will take: "play" while paused, "pause" while
        // playing.
        Assert.Equal("play", GameObject.Find("PlayPause").GetComponent<Image>().sprite.name);
        Run("tap PlayPause");
        Assert.True(video.isPlaying);
        Assert.Equal("pause", GameObject.Find("PlayPause").GetComponent<Image>().sprite.name);

        Run("wait 55.5", "tap Tela");
        Assert.Equal("01 01 01 05", string.Join(" ", new[] { "MinutosAtuais", "SegundosAtuais", "MinutosTotais", "SegundosTotais" }.Select(t => TextOf(t).text)));
        // The playhead's x is 100 times current over total time. At 61.1 s of 65 s that is 6110 /
        // 65 ≈ 94.0, checked to within 0.1.
        Assert.Equal(100 * 61.1 / 65, GameObject.Find("PlayHead").transform.position.x, 0.1);
    }

    [Fact]
    public void LiteKeyOpensItsExplanationAndSetsTheUrl()
    {
        Player.Load(1);
        Onboard();
        Run("tap shift");
        Assert.Equal("Shift", TextOf("Titulo").text);
        Assert.False(Shown("Video"));
        Run("tap backspace");
        Assert.Equal("Backspace", TextOf("Titulo").text);
        Assert.True(Shown("Video"));
        // The Lite panel builds the clip's url from the tapped key instead of using a clip in the
        // scene.
        Assert.Equal("http://media.example/oa/inComputer/Tecla_Backspace.mp4", Object.FindObjectOfType<ModalPanel_Lite>().videoPlayer.url);
        Run("tap Entendi");
        Assert.False(Shown("ModalPanel"));
    }

    [Fact]
    public void StreamedVideoLoadsPlaysInLandscapeAndGoesBack()
    {
        Player.Load(1);
        Onboard();
        Run("tap ctrl", "tap Video");
        VideoPlayer video = GameObject.Find("VideoPlayer_Lite").GetComponent<VideoPlayer>();
        // A streamed clip is not prepared right after Play, so the rotating Carregando spinner
        // shows until it is.
        Assert.False(video.isPrepared);
        Assert.True(Shown("Carregando"));
        Assert.NotEqual(0, GameObject.Find("Carregando").transform.eulerAngles.z);
        Assert.False(Shown("MenuButtonCanvas") || Tracker.IsActive);
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
        Run("wait 1");
        Assert.False(Shown("Carregando"));
        // Once prepared, time starts advancing from the frames after preparation.
        Assert.True(video.time > 0);
        Run("back");
        AssertBackInAR(video);

        Run("tap ctrl", "tap Video");
        Assert.True(Shown("Carregando"));
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
        // 46 s is enough for the streamed clip to load and reach its last frame, which ends
        // playback and returns to AR.
        Run("wait 46");
        AssertBackInAR(video);
    }

    [Fact]
    public void FontSizeIsSetAndKept()
    {
        Onboard();
        Run("tap Menu", "tap Configuracoes", "slide 30");
        Assert.Equal(30, TextOf("Exemplo").fontSize);
        Run("tap Salvar");

        Player.Load(0);
        Run("tap Menu", "tap Configuracoes");
        // The saved size comes back in both the slider and the sample text.
        Assert.Equal(30, Object.FindObjectOfType<Slider>().value);
        Assert.Equal(30, TextOf("Exemplo").fontSize);
    }

    [Fact]
    public void MenuLoadsTheOtherScene()
    {
        Onboard();
        Run("tap Menu", "tap Versao_Lite");
        // loadedScene is the index of the scene now loaded: 1 for Lite, 0 for the full version.
        Assert.Equal(1, SceneManager.loadedScene);
        Assert.Equal(new[] { "Teclado_ABNT" }, Keyboards());
        Run("tap ctrl");
        Assert.Equal("Control (Ctrl)", TextOf("Titulo").text);
        Run("tap Menu", "tap Versao_Completa");
        Assert.Equal(0, SceneManager.loadedScene);
    }
}
