/*
 * Supplies one public method per keyboard key, each meant to be called from a button or key event.
 * Each method sends a fixed Portuguese title and description to the scene's single ModalPanel.
 * Keys that have a demonstration clip also pass the name of a scene object holding that clip's
 * video player. The panel reference is looked up once in Awake and shared by every method, so a
 * ModalPanel must be active in the scene before this component wakes.
 */
using UnityEngine;

public class ModalController : MonoBehaviour
{
    /// <summary>
    /// This stays null when ModalPanel.Instance finds no active panel. Any key method called after
    /// that throws a NullReferenceException.
    /// </summary>
    private ModalPanel modalPanel;

    void Awake()
    {
    	// Instance searches only once and then keeps the same panel in a static field, so every
    	// controller shares one panel.
    	modalPanel = ModalPanel.Instance();
    }

    //Métodos responsáveis por chamar o método Info do arquivo ModalPanel.cs
    public void ctrlInfo() {
        // The third argument is passed to GameObject.Find inside InfoVideo. That object must exist
        // and be active under exactly this name, or the video lookup fails.
        modalPanel.InfoVideo(
            "Control (Ctrl)",
            "Utilize em conjunto a outras teclas para diferentes funções. Você pode, por exemplo, utilizá-la para copiar e colar.",
            "VideoPlayer_Ctrl"
            );
    }

    public void shiftInfo() {
        // This key uses the text-only path, which hides the video button and leaves only the OK
        // button, which closes the panel.
        modalPanel.Info(
            "Shift",
            "Utilize para alternar as opções das teclas, como por exemplo entre maiúsculas e minúsculas."
            );
    }

    public void capslockInfo() {
        modalPanel.Info(
            "Caps Lock / Fixa",
            "Utilize para escrever com letras maiúsculas. Você pode ligar e desligar esta tecla."
            );
    }

    public void tabInfo() {
        modalPanel.Info(
            "Tab",
            "Utilize para acrescentar um recuo em um parágrafo de texto."
            );
    }

    public void altInfo() {
        modalPanel.InfoVideo(
            "Alt",
            "Utilize em conjunto com outras teclas. Você pode utilizar ela, por exemplo, para para gerenciar o sistema quando ele travar.",
            "VideoPlayer_Alt"
            );
    }

    public void altgrInfo() {
        // Alt Gr points at the same video object as Alt, so both keys show the same clip.
        modalPanel.InfoVideo(
            "Alt Gr",
            "Utilize em conjunto com outras teclas. A principal função é ativar o terceiro símbolo que existe em algumas teclas (por exemplo, °).",
            "VideoPlayer_Alt"
            );
    }

    public void spacebarInfo() {
        modalPanel.Info(
            "Espaço",
            "Utilize para inserir um espaço em branco entre letras, números e/ou símbolos."
            );
    }

    public void backspaceInfo() {
        // Pressing the panel's video button then closes the panel, hides the menu, stops object
        // tracking and starts this clip.
        modalPanel.InfoVideo(
            "Backspace",
            "Utilize para retroceder ou apagar o que foi escrito à esquerda do cursor.",
            "VideoPlayer_Backspace"
            );
    }

    public void enterInfo() {
        modalPanel.Info(
            "Enter",
            "Utilize para entrar em uma página, enviar um comando ao programa ou para mudar para a próxima linha em um documento de texto."
            );
    }

    public void escInfo() {
        modalPanel.Info(
            "Esc",
            "Utilize para sair de uma tarefa ou cancelar uma ação no computador."
            );
    }

    public void functionInfo() {
        // One entry covers all twelve function keys, so the keyboard should route each of them to
        // this method.
        modalPanel.InfoVideo(
            "F1 a F12",
            "São utilizadas para executar diferentes ações dentro de programas quando pressionadas.",
            "VideoPlayer_Função"
            );
    }

    public void printscrInfo() {
        // The object name must match the scene exactly, including underscores, or the lookup
        // returns nothing.
        modalPanel.InfoVideo(
            "Print Screen",
            "Utilize para tirar uma foto do que estiver aparecendo na tela do computador.",
            "VideoPlayer_Print_Screen"
            );
    }

    public void insertInfo() {
        // The text says the key can be toggled, but the controller keeps no key state; each call
        // only sets the panel text.
        modalPanel.InfoVideo(
            "Insert",
            "Utilize para sobrescrever as letras, números ou símbolos que estiverem à direita do cursor. Esta tecla pode ser ativada ou desativada.",
            "VideoPlayer_Insert"
            );
    }

    public void delInfo() {
        modalPanel.Info(
            "Delete",
            "Utilize para apagar as letras, números e símbolos que estiverem à direita do cursor. Ela também serve para apagar arquivos etc."
            );
    }

    public void homeInfo() {
        // This uses the video path like Ctrl, Alt, Backspace, Print Screen and Insert, while End
        // and the page keys use text only.
        modalPanel.InfoVideo(
            "Home",
            "Utilize para ir ao início de uma linha na qual o cursor estiver.",
            "VideoPlayer_Home"
            );
    }

    public void endInfo() {
        modalPanel.Info(
            "End",
            "Utilize para ir ao fim de uma linha na qual o cursor estiver."
            );
    }

    public void pUpInfo() {
        modalPanel.Info(
            "Page Up",
            "Utilize para rolar o texto para cima na tela em maior quantidade do que as teclas de seta"
            );
    }

    public void pDnInfo() {
        modalPanel.Info(
            "Page Down",
            "Utilize para rolar o texto para baixo na tela em maior quantidade do que as teclas de seta."
            );
    }

    public void arrowInfo() {
        modalPanel.Info(
            "Setas direcionais",
            "São utilizadas para movimentar o cursor para baixo, cima, lado direito e lado esquerdo."
            );
    }

    public void numLkInfo() {
        modalPanel.Info(
            "Num Lock",
            "Utilize para ativar ou desativar as teclas numéricas e de símbolos da parte direita do teclado."
            );
    }

    public void symbolXInfo() {
        // One generic entry serves every symbol key. The text does not name the symbol pressed, so
        // all symbol keys show identical content.
        modalPanel.Info(
            "Símbolo",
            "Utilize para digitar o símbolo correspondente."
            );
    }

    public void charInfo() {
        // Like the symbol entry, one method covers all 26 letter keys.
        modalPanel.Info(
            "Letras A-Z",
            "Utilize estas teclas para digitar as letras A a Z respectivamente."
            );
    }

    public void numInfo() {
        // Digit keys share this single text entry, as the letters do.
        modalPanel.Info(
            "Números 0-9",
            "Utilize estas teclas para digitar os números 1 a 9 respectivamente."
            );
    }
}
