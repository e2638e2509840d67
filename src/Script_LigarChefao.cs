/*
 * Unlocks the final areas once the diary's story points reach 50 or Keypad9 is pressed, and then
 * keeps the first two entries of AreasFinais active every frame. Touching a trigger tagged
 * CutsceneFinal loads the next scene in build order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Script_LigarChefao : MonoBehaviour
{
    public Pickup_Diario ConferirDados;
    public GameObject[] AreasFinais;
    public bool BossLibera;

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Keypad9))
        {
            this.BossLibera = true;
        }
        if (this.ConferirDados.PontosHistoria >= 50f)
        {
            this.BossLibera = true;
        }
        // BossLibera is never set back to false, so the unlock holds even if story points drop
        // later.
        if (!this.BossLibera)
            return;
        this.AreasFinais[0].gameObject.SetActive(true);
        this.AreasFinais[1].gameObject.SetActive(true);
    }

    public void OnTriggerEnter(Collider other)
    {
        if (!other.gameObject.CompareTag("CutsceneFinal"))
            return;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
