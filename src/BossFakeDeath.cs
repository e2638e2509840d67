using UnityEngine;
using UnityEngine.SceneManagement;

public class BossFakeDeath : MonoBehaviour
{
    public Boss_Vida Boss;

    public BossFakeDeath()
    {
    }

    private void Update()
    {
        // Checked every frame, so the load of build scene 7 repeats until the scene switches.
        if (this.Boss.VidaInimigo <= 0)
        {
            SceneManager.LoadSceneAsync(7, LoadSceneMode.Single);
        }
    }
}
