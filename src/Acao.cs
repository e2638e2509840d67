/*
 * Abstract AI action asset; a state calls Agir on its controller each update.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "NossaIA/Ação")]
public abstract class Acao : ScriptableObject
{
    public abstract void Agir(IAPatrulhaControlador controlador);
}
