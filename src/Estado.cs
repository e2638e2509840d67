/*
 * AI state asset: each update runs every action in order, then checks every transition and asks
 * the controller to move to the true or false state according to the decision's result.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "NossaIA/Estado")]
public class Estado : ScriptableObject
{
    public Acao[] Acoes;
    public Transicao[] Transicoes;
    public Color CorDoGizmo = Color.grey;

    public void AtualizarEstado(IAPatrulhaControlador controlador)
    {
        this.FazerAcoes(controlador);
        this.ChecarTransicoes(controlador);
    }

    private void FazerAcoes(IAPatrulhaControlador controlador)
    {
        for (int index = 0; index < this.Acoes.Length; ++index)
            this.Acoes[index].Agir(controlador);
    }

    private void ChecarTransicoes(IAPatrulhaControlador controlador)
    {
        // Transitions are checked in array order and each one calls the controller. A later
        // transition can replace the state an earlier one chose, unless it names the controller's
        // FicarNoEstado state, which is ignored.
        for (int index = 0; index < this.Transicoes.Length; ++index)
        {
            if (this.Transicoes[index].Decisao.Decidir(controlador))
                controlador.TransicaoProxEstado(this.Transicoes[index].EstadoReal);
            else
                controlador.TransicaoProxEstado(this.Transicoes[index].EstadoFalso);
        }
    }
}
