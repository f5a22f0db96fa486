using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour
{
    //Método para carregar pelo número da cena
    public void LoadLevel(int sceneNumber)
    {
        // sceneNumber is a build index. The scene must be listed in the build settings.
        SceneManager.LoadScene(sceneNumber);
    }
}
