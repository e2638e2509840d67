/*
 * Dialogue trigger: when the player enters and no dialogue is showing, it gives its lines to the
 * shared LigarChat, starts from the first line and opens the box. When the player leaves, the
 * trigger object deactivates itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Dialogo : MonoBehaviour
{
    public string[] LinhasDialogo;
    private LigarChat LC;

    private void Start()
    {
        // Takes the first LigarChat found in the scene; every trigger shares it.
        this.LC = FindObjectOfType<LigarChat>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (!other.gameObject.CompareTag("Player") || this.LC.dialogoAtivo)
            return;
        this.LC.LinhasDialogo = this.LinhasDialogo;
        this.LC.LinhaAtual = 0;
        this.LC.MostrarCaixa();
    }

    private void OnTriggerExit(Collider other)
    {
        if (!other.gameObject.CompareTag("Player"))
            return;
        this.gameObject.SetActive(false);
    }
}
