/*
 * Shared tuning asset for enemy AI; the sight decisions read AlcanceInimigo and RaiodeVisaoInimigo
 * as their sphere-cast range and radius.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "NossaIA/EnemyConstants")]
public class EnemyConstants : ScriptableObject
{
    public float VeloInimigo = 1f;
    public float AlcanceInimigo = 20f;
    public float RaiodeVisaoInimigo = 1f;
    public float AlcanceAtaque = 1f;
    public float VelocidadeAtaque = 1f;
    public float ForcaAtaque = 15f;
    public int DanoAtaque = 50;
    public float TempoDeBusca = 4f;
    public float RotacaoNaBusca = 1f;
}
