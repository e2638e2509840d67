using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Button handlers for the menu and endings. Scene names must match the build settings exactly.
/// </summary>
public class BotoesEspeciais : MonoBehaviour
{
    public void LoadNext() //---carrega a proxima cena
    {
        // This depends on build order. The last scene in the build has no next index, so it fails
        // there.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void LoadCreditos() //---carrega a cena dos creditos
    {
        SceneManager.LoadScene("Cutscene_Creditos", LoadSceneMode.Single);
    }

    public void LoadStage() //---carrega o jogo
    {
        SceneManager.LoadScene("Jogo", LoadSceneMode.Single);
    }

    /// <summary>
    /// EndingPerdao and EndingVingar each load one ending cutscene. Choosing between them is left
    /// to whoever calls them.
    /// </summary>
    public void EndingPerdao() //---carrega o final do perdão
    {
        SceneManager.LoadScene("Cutscene_Perdao", LoadSceneMode.Single);
    }

    public void EndingVingar() //---carrega o final da vingança
    {
        SceneManager.LoadScene("Cutscene_Vingar", LoadSceneMode.Single);
    }
    
    public void LoadTutorial() //---Carrega o tutorial
    {
        SceneManager.LoadScene("LevelTutorial", LoadSceneMode.Single);
    }

    public void LoadBoss() //---Carrega o boss
    {
        SceneManager.LoadScene("BossFight", LoadSceneMode.Single);
    }

    public void LoadMenu() //---Carrega o menu
    {
        SceneManager.LoadScene("Menu", LoadSceneMode.Single);
    }

    public void SairDoJogo() //---Sai do jogo
    {
        // Quit has no effect in the editor.
        Application.Quit();
    }
}
