/*
 * Abstract AI test asset; a state's transition picks its true or false state from the result.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "NossaIA/Decisão")]
public abstract class Decisao : ScriptableObject
{
    public abstract bool Decidir(IAPatrulhaControlador controlador);
}
