/*
 * Shows an interaction button when the player, inside this trigger, presses F. The button's text
 * is copied from TextodaInteração. Leaving the trigger hides the button.
 */
using UnityEngine;
using UnityEngine.UI;


public class Interacao : MonoBehaviour
{
    public Button TextoInterativo;
    public Text TextoInterno;
    public Text TextodaInteração;
    /// <summary>
    /// Set only by the trigger callbacks below, and only for colliders tagged "Player".
    /// </summary>
    public bool Interact = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.F) && Interact == true)
        {
            TextoInterativo.gameObject.SetActive(true);
            // The text is copied on every F press, so a change to TextodaInteração shows up the
            // next time F is pressed.
            TextoInterno.text = TextodaInteração.text;
        }
    }
        private void OnTriggerEnter(Collider collision)
        {
            if(collision.CompareTag("Player"))
            {
            Interact = true;
            }
        }
    private void OnTriggerExit(Collider collision)
    {
        if (collision.CompareTag("Player"))
        {
            // Hides the button even if F was never pressed.
            TextoInterativo.gameObject.SetActive(false);
            Interact = false;
        }
    }
}
