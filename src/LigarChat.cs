/*
 * Dialogue box driver: while a dialogue is active, Return moves to the next line. Once the index
 * passes the last line, the box is hidden and the index goes back to zero. The text shows the
 * current line every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class LigarChat : MonoBehaviour
{
    public string[] LinhasDialogo;

    public Text Texto;
    public GameObject Caixa;
    public bool dialogoAtivo;
    public int LinhaAtual;

    private void Update()
    {
        if (this.dialogoAtivo && Input.GetKeyDown(KeyCode.Return))
            ++this.LinhaAtual;
        if (this.LinhaAtual >= this.LinhasDialogo.Length)
        {
            this.Caixa.gameObject.SetActive(false);
            this.dialogoAtivo = false;
            this.LinhaAtual = 0;
        }
        this.Texto.text = this.LinhasDialogo[this.LinhaAtual];
    }

    public void MostrarCaixa()
    {
        this.Caixa.gameObject.SetActive(true);
        this.dialogoAtivo = true;
    }
}
