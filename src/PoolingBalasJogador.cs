/*
 * Builds fixed sets of inactive player bullets in Start, 2 regular and 6 special, and hands them
 * out in round-robin order. A bullet counts as free when its object is inactive. The bullet
 * scripts deactivate themselves on impact, so the pool never takes a bullet back. Start must have
 * run before PegarTiros or PegarEspecial, because the lists are created there.
 */
using System.Collections.Generic;
using UnityEngine;

public class PoolingBalasJogador : MonoBehaviour
{
    public GameObject PrefabBala;
    public GameObject EspecialBala;

    public Transform ContainerBala;
    public Transform ContainerBalaEspecial;

    private int IndexTiros;
    private int IndexEspecial;
    private List<ControladorTirosJogador> Balas;
    private List<ControladorTirosJogadorEspDan> Especial;
    public void Start()
    {
        Balas = new List<ControladorTirosJogador>();
        // On an empty list this sets capacity to exactly 2, and AdicionarBalas loops up to
        // Capacity, so it creates 2 bullets.
        Balas.Capacity = 2;

        Especial = new List<ControladorTirosJogadorEspDan>();
        Especial.Capacity = 6;

        AdicionarBalas();
        AdicionarEspecial();

    }

    void AdicionarBalas()
    {
        for (int i = 0; i < Balas.Capacity; i++)
        {
            GameObject bala = Instantiate(PrefabBala);
            bala.SetActive(false);
            bala.transform.parent = ContainerBala;
            Balas.Add(bala.GetComponent<ControladorTirosJogador>());
        }
    }
    void AdicionarEspecial()
    {
        for (int i = 0; i < Especial.Capacity; i++)
        {
            GameObject bala = Instantiate(EspecialBala);
            bala.SetActive(false);
            bala.transform.parent = ContainerBalaEspecial;
            Especial.Add(bala.GetComponent<ControladorTirosJogadorEspDan>());
        }
    }
    public ControladorTirosJogador PegarTiros()
    {
        ControladorTirosJogador bullet = Balas[IndexTiros];
        // If the bullet at the index is still active, no slot is handed out: the method returns
        // null and the index does not move. With 2 bullets the sequence is fire 0, fire 1, then
        // null until bullet 0 deactivates.
        if (bullet.IsActive())
        {
            print("Sem balas.");
            return null;
        }

        IndexTiros = (IndexTiros + 1) % Balas.Count;


        return bullet;
    }
    public ControladorTirosJogadorEspDan PegarEspecial()
    {
        ControladorTirosJogadorEspDan bullet = Especial[IndexEspecial];
        // Same rule as PegarTiros over the 6 special bullets: null while the slot at the index is
        // still in flight.
        if (bullet.IsActive())
        {
            print("Sem balas.");
            return null;
        }

        IndexEspecial = (IndexEspecial + 1) % Especial.Count;


        return bullet;
    }
}
