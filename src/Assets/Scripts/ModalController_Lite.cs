/*
 * Works as the key-information controller for the streaming build. Each public method is bound to
 * a key and passes a fixed Portuguese title and description to the scene's ModalPanel_Lite. Keys
 * with a demonstration clip also pass a remote video address, which the panel assigns to its
 * VideoPlayer. The clip is then streamed when the video button is pressed, instead of coming from
 * a named scene object as in ModalController. Awake must find an active ModalPanel_Lite, otherwise
 * every key method fails on a null reference.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Video;

public class ModalController_Lite : MonoBehaviour
{
	/// <summary>
	/// This is cached once in Awake and shared by every key method in this component.
	/// </summary>
	private ModalPanel_Lite modalPanelLite;
	UnityAction myVideoAction;
	UnityAction myCancelAction;

	void Awake()
    {
    	// Instance keeps its result in a static field, so several controllers in the scene all
    	// reach the same panel.
    	modalPanelLite = ModalPanel_Lite.Instance();
    }

	//Métodos chamados toda vez que uma tecla é clicada
    public void ctrlInfoLite() {
        // The address is only stored on the player at this point. Nothing downloads until the
        // video button triggers InitiateVideo, which calls Play.
        modalPanelLite.InfoVideoLite(
            "Control (Ctrl)",
            "Utilize em conjunto a outras teclas para diferentes funções. Você pode, por exemplo, utilizá-la para copiar e colar.",
            "http://media.example/oa/inComputer/Tecla_Ctrl.mp4"
            );
    }

    public void shiftInfoLite() {
        // This is the text-only path, so any address left on the player from an earlier video key
        // is kept but cannot be played from this panel.
        modalPanelLite.InfoLite(
            "Shift",
            "Utilize para alternar as opções das teclas, como por exemplo entre maiúsculas e minúsculas."
            );
    }

    public void capslockInfoLite() {
        modalPanelLite.InfoLite(
            "Caps Lock / Fixa",
            "Utilize para escrever com letras maiúsculas. Você pode ligar e desligar esta tecla."
            );
    }

    public void tabInfoLite() {
        modalPanelLite.InfoLite(
            "Tab",
            "Utilize para acrescentar um recuo em um parágrafo de texto."
            );
    }

    public void altInfoLite() {
        // Alt and Alt Gr below share the same clip address.
        modalPanelLite.InfoVideoLite(
            "Alt",
            "Utilize em conjunto com outras teclas. Você pode utilizar ela, por exemplo, para para gerenciar o sistema quando ele travar.",
            "http://media.example/oa/inComputer/Tecla_Alt.mp4"
            );
    }

    public void altgrInfoLite() {
        // This is the same address as Alt, so the two keys stream the same clip.
        modalPanelLite.InfoVideoLite(
            "Alt Gr",
            "Utilize em conjunto com outras teclas. A principal função é ativar o terceiro símbolo que existe em algumas teclas (por exemplo, °).",
            "http://media.example/oa/inComputer/Tecla_Alt.mp4"
            );
    }

    public void spacebarInfoLite() {
        // This key opens a text panel only; the video button is hidden by InfoLite.
        modalPanelLite.InfoLite(
            "Espaço",
            "Utilize para inserir um espaço em branco entre letras, números e/ou símbolos."
            );
    }

    public void backspaceInfoLite() {
        // Changing the key changes the player's url, so the last video key opened decides which
        // clip plays.
        modalPanelLite.InfoVideoLite(
            "Backspace",
            "Utilize para retroceder ou apagar o que foi escrito à esquerda do cursor.",
            "http://media.example/oa/inComputer/Tecla_Backspace.mp4"
            );
    }

    public void enterInfoLite() {
        modalPanelLite.InfoLite(
            "Enter",
            "Utilize para entrar em uma página, enviar um comando ao programa ou para mudar para a próxima linha em um documento de texto."
            );
    }

    public void escInfoLite() {
        modalPanelLite.InfoLite(
            "Esc",
            "Utilize para sair de uma tarefa ou cancelar uma ação no computador."
            );
    }

    public void functionInfoLite() {
        // A single entry with one clip covers F1 through F12.
        modalPanelLite.InfoVideoLite(
            "F1 a F12",
            "São utilizadas para executar diferentes ações dentro de programas quando pressionadas.",
            "http://media.example/oa/inComputer/Teclas_de_função.mp4"
            );
    }

    public void printscrInfoLite() {
        // The address must stay reachable from the device's network, or the player never becomes
        // prepared and the loading indicator stays on.
        modalPanelLite.InfoVideoLite(
            "Print Screen",
            "Utilize para tirar uma foto do que estiver aparecendo na tela do computador.",
            "http://media.example/oa/inComputer/Tecla_Print_Screen.mp4"
            );
    }

    public void insertInfoLite() {
        // The description mentions toggling, but no key state is tracked here; each call only
        // fills the panel.
        modalPanelLite.InfoVideoLite(
            "Insert",
            "Utilize para sobrescrever as letras, números ou símbolos que estiverem à direita do cursor. Esta tecla pode ser ativada ou desativada.",
            "http://media.example/oa/inComputer/Tecla_Insert.mp4"
            );
    }

    public void delInfoLite() {
        modalPanelLite.InfoLite(
            "Delete",
            "Utilize para apagar as letras, números e símbolos que estiverem à direita do cursor. Ela também serve para apagar arquivos etc."
            );
    }

    public void homeInfoLite() {
        // Home has a clip, while End below is text-only.
        modalPanelLite.InfoVideoLite(
            "Home",
            "Utilize para ir ao início de uma linha na qual o cursor estiver.",
            "http://media.example/oa/inComputer/Tecla_Home.mp4"
            );
    }

    public void endInfoLite() {
        modalPanelLite.InfoLite(
            "End",
            "Utilize para ir ao fim de uma linha na qual o cursor estiver."
            );
    }

    public void pUpInfoLite() {
        // Page Up and Page Down share the same wording apart from direction.
        modalPanelLite.InfoLite(
            "Page Up",
            "Utilize para rolar o texto para cima na tela em maior quantidade do que as teclas de seta"
            );
    }

    public void pDnInfoLite() {
        modalPanelLite.InfoLite(
            "Page Down",
            "Utilize para rolar o texto para baixo na tela em maior quantidade do que as teclas de seta."
            );
    }

    public void arrowInfoLite() {
        modalPanelLite.InfoLite(
            "Setas direcionais",
            "São utilizadas para movimentar o cursor para baixo, cima, lado direito e lado esquerdo."
            );
    }

    public void numLkInfoLite() {
        modalPanelLite.InfoLite(
            "Num Lock",
            "Utilize para ativar ou desativar as teclas numéricas e de símbolos da parte direita do teclado."
            );
    }

    public void symbolXInfoLite() {
        // All symbol keys share this one generic text, so the panel does not say which symbol was
        // pressed.
        modalPanelLite.InfoLite(
            "Símbolo",
            "Utilize para digitar o símbolo correspondente."
            );
    }

    public void charInfoLite() {
        // This single method serves every letter key.
        modalPanelLite.InfoLite(
            "Letras A-Z",
            "Utilize estas teclas para digitar as letras A a Z respectivamente."
            );
    }

    public void numInfoLite() {
        // This single method serves every digit key.
        modalPanelLite.InfoLite(
            "Números 0-9",
            "Utilize estas teclas para digitar os números 1 a 9 respectivamente."
            );
    }
}
