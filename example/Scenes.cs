/*
 * Builds the two build scenes in code, index 0 as the full app and 1 as Lite, by creating objects,
 * adding components, hooking button listeners and filling public fields by name. Build only
 * creates and wires objects; SceneManager.LoadScene calls it and wakes the objects afterwards, so
 * no script runs while the scene is being built. The small helpers share one pattern: Obj makes
 * and parents an object, Btn and Txt add a component to it, and Wire copies the properties of an
 * anonymous object into the same-named public fields of a component. The flag picks the Lite or
 * full variant of the modal panel, the controller and the video setup.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Video;

//As duas cenas do build (0 o app completo, 1 o app Lite), montadas em código como o arquivo .unity as guardaria
public static class Scenes
{
    //Os vídeos que o ModalController nomeia, com o número de quadros do clipe (30 por segundo)
    static readonly (string name, ulong frames)[] videos =
    {
        ("VideoPlayer_Ctrl", 1260), ("VideoPlayer_Alt", 1140), ("VideoPlayer_Backspace", 750), ("VideoPlayer_Função", 1950),
        ("VideoPlayer_Print_Screen", 930), ("VideoPlayer_Insert", 1410), ("VideoPlayer_Home", 660)
    };

    /// <summary>
    /// Creates the modal canvas, the keyboards, the onboarding panels, the menu and its panels,
    /// then the videos. The modal panel is wired last, once every object it points to exists.
    /// </summary>
    public static void Build(bool lite)
    {
        //Canvas dos painéis modais, com o painel que explica cada tecla
        GameObject modalCanvas = Obj("ModalCanvas");
        // Typed as Component and MonoBehaviour so both variants share the code below; Wire and the
        // reflection over the controller use the runtime type.
        Component modalPanel = lite ? modalCanvas.AddComponent<ModalPanel_Lite>() : modalCanvas.AddComponent<ModalPanel>();
        MonoBehaviour controller = lite ? modalCanvas.AddComponent<ModalController_Lite>() : modalCanvas.AddComponent<ModalController>();
        GameObject modalPanelObject = Obj("ModalPanel", modalCanvas, false);
        modalPanelObject.AddComponent<BringToFront>();
        Text title = Txt("Titulo", modalPanelObject, ""), description = Txt("Descricao", modalPanelObject, "");
        Button videoButton = Btn("Video", modalPanelObject), okButton = Btn("Entendi", modalPanelObject);

        //Os teclados: o fantasma, sem teclas, e dois reais com um botão por tecla
        GameObject ghost = Obj("Teclado_Fantasma", tag: "Target");
        GameObject[] keyboards = { Obj("Teclado_ABNT", tag: "Target"), Obj("Teclado_Notebook", tag: "Target") };
        foreach (GameObject keyboard in keyboards)
        {
            // Every public instance method declared on the controller becomes one button on each
            // real keyboard, so both keyboards get the same set of keys.
            foreach (MethodInfo key in controller.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                // A method named "CtrlInfo" gives a button "Ctrl". A method without "Info" makes
                // IndexOf return -1 and Substring throw. CreateDelegate also throws for any method
                // that is not parameterless and void.
                Btn(key.Name.Substring(0, key.Name.IndexOf("Info")), keyboard, key.CreateDelegate<UnityAction>(controller));
            }
        }

        FirstTime firstTime = Obj("FirstTime").AddComponent<FirstTime>();
        GameObject uiObject = Obj("UIManager", active: false);
        UIManager ui = uiObject.AddComponent<UIManager>();
        GameObject menuButtonCanvas = Obj("MenuButtonCanvas", active: false);
        Canvas menuCanvas = menuButtonCanvas.AddComponent<Canvas>();
        Btn("Menu", menuButtonCanvas, ui.OpenMenu);
        GameObject menu = Obj("MenuCanvas", active: false);
        Btn("Fechar", menu, ui.CloseMenu);
        LevelManager level = menu.AddComponent<LevelManager>();
        // In the full app this button loads scene 1 (Lite); in Lite it is labelled as the full
        // version and loads scene 0.
        Btn(lite ? "Versao_Completa" : "Versao_Lite", menu, () => level.LoadLevel(lite ? 0 : 1));

        GameObject readyMessage = Obj("ReadyMessage", active: false);
        Txt("Mensagem", readyMessage, "vá para frente da sua tela, aperte ok e comece à explorar");
        // OK only hides the ready message.
        Btn("OK", readyMessage, Show(readyMessage, false));

        //Onboarding: boas-vindas, a escolha do teclado e o último painel
        GameObject onboarding = Obj("OnboardingCanvas");
        // Only the welcome panel starts visible; the choice and last panels are shown by the flow
        // buttons.
        GameObject welcome = Obj("Boas_Vindas", onboarding), choice = Obj("Escolha", onboarding, false), last = Obj("Pronto", onboarding, false);
        // Welcome has no previous panel, so it passes itself, as Flow's rule allows.
        Btn("Proximo", welcome, Flow(welcome, welcome, choice).NextPanel);
        FlowManager choiceFlow = Flow(choice, welcome, last);
        GameObject ghostCheck = Obj("Check_Fantasma", choice, tag: "Check");
        // Picking a keyboard both selects it and advances to the last panel, in that order.
        Choices(choice, keyboards, choiceFlow.NextPanel);
        Btn("Anterior", choice, choiceFlow.PreviousPanel);
        Btn("Anterior", last, Flow(last, choice, last).PreviousPanel);
        // Property names must match public fields of BackToAR; "modalCanvas" and "readyMessage"
        // use their variable names as field names.
        BackToAR firstToAR = Wire(last.AddComponent<BackToAR>(), new { currentPanel = last, canvasMenuButton = menuButtonCanvas, modalCanvas, readyMessage, onboardingCanvas = onboarding });
        // Listeners run in order, so FirstToAR runs before firstTime.Completed.
        Btn("Comecar", last, firstToAR.FirstToAR, firstTime.Completed);
        // Each component gets its own new, empty target list.
        Wire(onboarding.AddComponent<DeactivateAllTargetsFirst>(), new { ghostTarget = ghost, ghostCheck, allTargets = new List<GameObject>() });
        Wire(firstTime, new { onboardingCanvas = onboarding, canvasMenu = menuButtonCanvas, uiManager = uiObject });
        Wire(ui, new { menuButtonCanvas, menuCanvas = menu, allTargets = new List<GameObject>(), ghostCheck });

        //Os painéis do menu: cada botão do menu esconde o menu e os modais e mostra o seu painel
        GameObject Panel(string name)
        {
            GameObject panel = Obj(name, active: false);
            panel.AddComponent<BringToFront>();
            // One menu button per panel hides the menu and the modal canvas, then shows the panel.
            Btn(name, menu, Show(menu, false), Show(modalCanvas, false), Show(panel, true));
            // These BackToAR instances get only three fields; readyMessage and onboardingCanvas
            // stay as the component leaves them.
            Btn("Voltar", panel, Wire(panel.AddComponent<BackToAR>(), new { currentPanel = panel, canvasMenuButton = menuButtonCanvas, modalCanvas }).BackToAr);
            return panel;
        }
        // The keyboard panel reuses Choices without a follow-up action, so picking there does not
        // move to another panel.
        Choices(Panel("Teclados"), keyboards);
        GameObject settings = Panel("Configuracoes");
        SettingsMenu settingsMenu = settings.AddComponent<SettingsMenu>();
        Obj("Tamanho", settings).AddComponent<Slider>().value = 14;
        Txt("Exemplo", settings, "Texto de exemplo");
        Btn("Salvar", settings, settingsMenu.SaveChanges);

        //Os vídeos: no app completo um objeto por vídeo, no Lite um só, cuja url a tecla define
        if (!lite)
        {
            // Full app: one active player per clip, each with its own PlayVideo and video canvas.
            foreach ((string name, ulong frames) in videos)
            {
                VideoPlayer player = Video(name, frames, true);
                PlayVideo playVideo = player.gameObject.AddComponent<PlayVideo>();
                // Disabled, PlayVideo still gets Awake when the scene wakes, but not OnEnable,
                // Start or Update until something enables it.
                playVideo.enabled = false;
                Wire(playVideo, new { player });
                VideoCanvas(playVideo, menuCanvas, playVideo.HideVideoCanvas, playVideo.PlayPause);
            }
        }
        else
        {
            // Lite: a single inactive player of 1350 frames (45 s at 30 fps); the clip is chosen
            // later through its url.
            VideoPlayer videoPlayer = Video("VideoPlayer_Lite", 1350, false);
            PlayVideo_Lite playVideo = videoPlayer.gameObject.AddComponent<PlayVideo_Lite>();
            GameObject videoCanvas = VideoCanvas(playVideo, menuCanvas, playVideo.HideVideoCanvas, playVideo.PlayPause);
            Image loading = Obj("Carregando", videoCanvas).AddComponent<Image>();
            loading.sprite = new Sprite { name = "carregando" };
            loading.gameObject.AddComponent<SimpleLoading>();
            Wire(playVideo, new { videoPlayer, loading });
            // Only Lite gives the modal panel the player and the video canvas; Wire fails if the
            // component type has no field with one of these names.
            Wire(modalPanel, new { videoPlayer, videoCanvas = videoCanvas.GetComponent<Canvas>() });
        }
        // Both variants get these fields.
        Wire(modalPanel, new { title, description, videoButton, okButton, modalPanelObject, menuCanvas });
    }

    /// <summary>
    /// The engine constructor puts the object among the roots; SetParent then moves it under the
    /// parent.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        GameObject o = new GameObject(name) { tag = tag };
        if (parent) o.transform.SetParent(parent.transform);
        // Runs after parenting, so activeInHierarchy already takes the parent into account.
        o.SetActive(active);
        return o;
    }

    static Text Txt(string name, GameObject parent, string text)
    {
        Text t = Obj(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    static Button Btn(string name, GameObject parent, params UnityAction[] calls)
    {
        Button button = Obj(name, parent).AddComponent<Button>();
        // Listeners are added in argument order, which is the order a click calls them.
        foreach (UnityAction call in calls) button.onClick.AddListener(call);
        return button;
    }

    //Um botão ligado a GameObject.SetActive, como o Inspector permite
    static UnityAction Show(GameObject o, bool value)
    {
        // The closure captures the object and the value, so SetActive runs only on click.
        return () => o.SetActive(value);
    }

    //Preenche os campos públicos pelo nome, como o Inspector
    static T Wire<T>(T component, object fields) where T : Component
    {
        // Each property of the anonymous object names one public field.
        foreach (PropertyInfo field in fields.GetType().GetProperties())
        {
            // GetField without binding flags finds only public fields; a missing field gives null
            // and a NullReferenceException here, and a value of the wrong type makes SetValue
            // throw.
            component.GetType().GetField(field.Name).SetValue(component, field.GetValue(fields));
        }
        return component;
    }

    //Um painel de FlowManager; o anterior ou o próximo que ele não usa é o próprio painel
    static FlowManager Flow(GameObject panel, GameObject previous, GameObject next)
    {
        // FlowManager reads previousPanel, currentPanel and nextPanel; a panel with no neighbour
        // on one side passes itself.
        return Wire(panel.AddComponent<FlowManager>(), new { previousPanel = previous, currentPanel = panel, nextPanel = next });
    }

    //Uma escolha por teclado real: o botão com o SelectorSet e o seu check, desligado
    static void Choices(GameObject panel, GameObject[] keyboards, UnityAction then = null)
    {
        foreach (GameObject keyboard in keyboards)
        {
            // "Teclado_ABNT" gives a button "ABNT" and a check object "Check_ABNT".
            Button button = Btn(keyboard.name.Replace("Teclado_", ""), panel);
            // The check is an inactive sibling tagged "Check" in the same panel, and the keyboard
            // is the target the selector will choose.
            SelectorSet selector = Wire(button.gameObject.AddComponent<SelectorSet>(), new { newCheck = Obj("Check_" + button.gameObject.name, panel, false, "Check"), newTarget = keyboard });
            button.onClick.AddListener(selector.SelectNew);
            // The follow-up is added after SelectNew, so the selection happens before the panel
            // changes.
            if (then != null) button.onClick.AddListener(then);
        }
    }

    static VideoPlayer Video(string name, ulong frames, bool active)
    {
        VideoPlayer player = Obj(name, active: active).AddComponent<VideoPlayer>();
        // At 30 fps the frame counts map to seconds: 1260 frames is 42 s.
        player.frameRate = 30;
        player.frameCount = frames;
        return player;
    }

    //O canvas de vídeo: a tela inteira (um toque mostra ou esconde os controles) e os controles com a barra de progresso
    static GameObject VideoCanvas(MonoBehaviour playVideo, Canvas menuCanvas, UnityAction hideVideoCanvas, UnityAction playPause)
    {
        // The canvas is an inactive child of the player's object, so it is shown only when
        // something activates it.
        GameObject canvas = Obj("VideoCanvas", playVideo.gameObject, false);
        Btn("Tela", canvas, hideVideoCanvas);
        GameObject controls = Obj("Controles", canvas);
        Image imgButton = Btn("PlayPause", controls, playPause).gameObject.AddComponent<Image>();
        imgButton.sprite = new Sprite { name = "pause" };
        Transform startPoint = Obj("Inicio", controls).transform, endPoint = Obj("Fim", controls).transform;
        // Start and end points sit 100 apart on x; Player prints x only when nonzero.
        endPoint.position = new Vector3(100, 0, 0);
        // pauseButtonSprite is the button's starting sprite, so the controls first show pause; the
        // time labels start at "00".
        Wire(playVideo, new
        {
            videoCanvas = canvas.AddComponent<Canvas>(), videoPanel = controls, menuCanvas, imgButton,
            playButtonSprite = new Sprite { name = "play" }, pauseButtonSprite = imgButton.sprite,
            currentMinutes = Txt("MinutosAtuais", controls, "00"), currentSeconds = Txt("SegundosAtuais", controls, "00"),
            totalMinutes = Txt("MinutosTotais", controls, "00"), totalSeconds = Txt("SegundosTotais", controls, "00"),
            playHeadMover = Wire(Obj("PlayHead", controls).AddComponent<PlayHeadMover>(), new { startPoint, endPoint })
        });
        return canvas;
    }
}
