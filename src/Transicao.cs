/*
 * Serializable data that pairs a Decisao with two Estado references.
 */
using UnityEngine;

[System.Serializable]
public class Transicao
{
    public Decisao Decisao;
    public Estado EstadoReal;
    public Estado EstadoFalso;
}
