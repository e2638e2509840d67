using UnityEngine;
using UnityEngine.SceneManagement;

public class BossFakeDeath : MonoBehaviour
{
    public Boss_Vida Boss;

    private void Update()
    {
        // Checked every frame; once build scene 7 is asked for, this turns itself off so it is
        // asked for once.
        if (this.Boss.VidaInimigo <= 0)
        {
            SceneManager.LoadSceneAsync(7, LoadSceneMode.Single);
            this.enabled = false;
        }
    }
}
