/*
 * Keeps a set of enemy bullets made inactive in Awake and hands them out in turn through
 * PegarBala, which returns null while the next bullet still reports active.
 */
using System.Collections.Generic;
using UnityEngine;

public class PoolBalasInimigo : MonoBehaviour
{
    public GameObject InimigoBala;
    public Transform InimigoContenedorBalas;
    private int IndexBalas;

    List<ControladorTirosInimigo> TirosInimgo;

    private void Awake() 
    {
        TirosInimgo = new List<ControladorTirosInimigo>();
        TirosInimgo.Capacity = 3;
        AdicionarBalas();
    }

    private void AdicionarBalas()
    {
        for(int i = 0; i < 1; i++) //---tiro somente 1 por vez
        {
            GameObject BalaCriada = Instantiate(InimigoBala);
            BalaCriada.SetActive(false);
            BalaCriada.transform.parent = InimigoContenedorBalas;
            TirosInimgo.Add(BalaCriada.GetComponent<ControladorTirosInimigo>());

        }
    }

    public ControladorTirosInimigo PegarBala()
    {
        ControladorTirosInimigo TiroInimigo = TirosInimgo[IndexBalas];

        if(TiroInimigo.IsActive())
        {
            print("Tiros Inimigo Limite");
            return null;
        }

        // The index wraps modulo Count, so with the single bullet made here it stays at 0 and the
        // same bullet is handed out every time.
        IndexBalas = (IndexBalas + 1) % TirosInimgo.Count;
        return TiroInimigo;
    }
}
