/*
 * Switches a fixed set of scene objects on and off as the object carrying this component enters
 * tagged trigger colliders. Unity calls OnTriggerEnter with the collider that was entered, and
 * each tag test that matches rewrites the active state of all 23 Ping objects and all 18 IA
 * objects, setting at most one field of each group to true. The only shared state is those
 * Inspector-assigned references and the active states the last matching entry left behind. Nothing
 * runs on exit, so that state lasts until another listed tag is entered, and an unlisted tag
 * changes nothing.
 */
using UnityEngine;

public class Pingues : MonoBehaviour {
    /// <summary>
    /// Start of the Ping group, 23 public references assigned in the Inspector. Every block in
    /// OnTriggerEnter writes each of these once, so all of them must be filled in before any listed
    /// trigger is entered. An empty one makes the first block that touches it throw.
    /// </summary>
    public GameObject PingIntro;
    public GameObject PingEscadao_Intro;
    public GameObject PingEscadao_Garagem;
    public GameObject PingSalaJantar;
    public GameObject PingCozinha;
    public GameObject PingEscadas_Cozinha;
    public GameObject PingCaixas;
    public GameObject PingLuau;
    public GameObject PingEscadasLuau;
    public GameObject PingSalaTrofeu;
    public GameObject PingGaragem;
    /// <summary>
    /// PingJulia, like PingIntro, PingEscadasLuau, PingSaguao and PingTunel, has no IA field paired
    /// with it. When its tag is entered, only this Ping object ends up set active and every IA
    /// object is set inactive.
    /// </summary>
    public GameObject PingJulia;
    public GameObject PingBiblioteca;
    public GameObject PingTunel;
    public GameObject PingMina1;
    public GameObject PingMina2;
    public GameObject PingAltar;
    /// <summary>
    /// PingSaguao is the object the Cenario_Saguap block turns on. The link is only the string in
    /// that block's CompareTag call, not this field's name.
    /// </summary>
    public GameObject PingSaguao;
    public GameObject PingArmazem;
    public GameObject PingSalaEscola;
    public GameObject PingPiano;
    public GameObject PingEscadasPiano;
    /// <summary>
    /// PingQuartoGael pairs with IAQuarto in the Cenario_Quartos block. This is one of the pairs
    /// whose two field names do not match each other or the tag.
    /// </summary>
    public GameObject PingQuartoGael;

        /// <summary>
        /// Start of the IA group, 18 references. They are declared in a different order from the
        /// Ping fields, so a Ping field and its IA partner do not sit at the same position in
        /// either list. Pair them by the block that turns them on, not by index.
        /// </summary>
        public GameObject IAEscadao_Intro;
    public GameObject IASalaJantar;
    public GameObject IACozinha;
    public GameObject IAAltar;
    public GameObject IAGaragem;
    public GameObject IALuau;
    public GameObject IAArmazem;
    public GameObject IAMina1;
    public GameObject IAMina2;
    public GameObject IASalaTrofeu;
    public GameObject IAPiano;
    public GameObject IABiblioteca;
    public GameObject IASalaEscola;
    /// <summary>
    /// IAQuarto is switched on by the Cenario_Quartos block, together with PingQuartoGael.
    /// </summary>
    public GameObject IAQuarto;
    public GameObject IACaixas;
    public GameObject IAEscadasPiano;
    public GameObject IAEscadao_Garagem;
    /// <summary>
    /// Last IA field, IAEscadas_Cozinha, which is paired with PingEscadas_Cozinha under the
    /// Cenario_EscadaCozinha tag. The 18 IA fields plus the 5 Ping fields without a partner account
    /// for the 23 Ping fields.
    /// </summary>
    public GameObject IAEscadas_Cozinha;

    /// <summary>
    /// Unity calls this once each time the collider on this object starts overlapping a trigger
    /// collider, and passes in the other collider. The usual physics rules apply: one of the two
    /// colliders needs a Rigidbody, and one must be a trigger. The tests are independent ifs rather
    /// than else-ifs, so every test runs on each entry. A GameObject has a single tag, so only
    /// blocks testing that tag change anything. A collider whose tag appears in no test leaves
    /// every Ping and IA object exactly as it was.
    /// </summary>
    void OnTriggerEnter(Collider other) {
        // A Cenario_Intro entry turns on PingIntro alone. No IA field belongs to this tag, so the
        // IA list below is written all false. Afterwards 1 of the 41 referenced objects is set
        // active.
        if (other.gameObject.CompareTag("Cenario_Intro")) {
            // For a GameObject, .gameObject returns the object itself, so this is a plain
            // SetActive call. If the field is unassigned, the access throws. The exception ends
            // the method, so the calls below it in this block are skipped and the calls above it
            // stay applied.
            PingIntro.gameObject.SetActive(true);
            // Every other Ping object is set inactive, including ones that are already off. This
            // makes the result independent of which trigger came before. Setting an object to the
            // state it already has does nothing, so entering the same trigger again just reapplies
            // the same state.
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);

            // The IA group is cleared in full too. For example, IACozinha, left on by an earlier
            // Cenario_Cozinha entry, goes off here even though this tag turns on no IA object.
            IAEscadao_Intro.gameObject.SetActive(false);
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // Cenario_EscadaIntro selects the Escadao_Intro pair: PingEscadao_Intro from the Ping
        // group and IAEscadao_Intro from the IA group. Whatever was active before, entry leaves
        // these two set active and the other 39 set inactive.
        if (other.gameObject.CompareTag("Cenario_EscadaIntro")) {
            PingIntro.gameObject.SetActive(false);
            // The true call sits in its slot in the Ping list rather than first. If the same scene
            // object were assigned to two Ping fields, whichever call comes later in this block
            // would decide its final state.
            PingEscadao_Intro.gameObject.SetActive(true);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);

            // IAEscadao_Intro is the first IA field in declaration order, so its true call opens
            // the IA list here. Every block writes the IA list in this same order, which differs
            // from the Ping order above.
            IAEscadao_Intro.gameObject.SetActive(true);
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // Cenario_Jantar activates PingSalaJantar and IASalaJantar. Walking straight from an
        // EscadaIntro trigger into this one switches PingEscadao_Intro and IAEscadao_Intro off and
        // these two on. The number of active objects stays at 2.
        if (other.gameObject.CompareTag("Cenario_Jantar")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            // SetActive(true) only sets this object's own flag. If a parent of PingSalaJantar is
            // inactive in the scene, the object still stays hidden until that parent is turned on.
            PingSalaJantar.gameObject.SetActive(true);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);

            // Each block is a full copy of the same pattern. Adding a new Ping or IA field
            // therefore means adding a SetActive line for it to every block, otherwise that object
            // keeps whatever state it had whenever other triggers are entered.
            IAEscadao_Intro.gameObject.SetActive(false);
            IASalaJantar.gameObject.SetActive(true);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // The Cenario_Escadao tag selects the Escadao_Garagem pair, PingEscadao_Garagem and
        // IAEscadao_Garagem. It does not select the Escadao_Intro pair used by
        // Cenario_EscadaIntro. A trigger is linked to its block only by this tag string, so a tag
        // spelled any other way matches no block and changes nothing.
        if (other.gameObject.CompareTag("Cenario_Escadao")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            // PingEscadao_Garagem is the third Ping field. As in every block, the Ping fields
            // before it are written false first and the fields after it are written false
            // afterwards.
            PingEscadao_Garagem.gameObject.SetActive(true);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);

            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            // IAEscadao_Garagem is the second-to-last IA field, so its true call comes near the
            // end of the block. The Ping and IA states reach their final values only once the
            // whole block has run.
            IAEscadao_Garagem.gameObject.SetActive(true);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // Cenario_Trofeu selects PingSalaTrofeu and IASalaTrofeu and sets the other 39 objects
        // inactive.
        if (other.gameObject.CompareTag("Cenario_Trofeu")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            // SetActive runs an object's OnEnable or OnDisable, if it has one, at the moment its
            // active state actually changes. Within this block those callbacks therefore fire in
            // the written order: Ping objects switched off above run their OnDisable before
            // PingSalaTrofeu runs its OnEnable.
            PingSalaTrofeu.gameObject.SetActive(true);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);

            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            // IASalaTrofeu is the tenth IA field, which is why its true call falls in the middle
            // of the IA list.
            IASalaTrofeu.gameObject.SetActive(true);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // Cenario_EscadaLuau turns on PingEscadasLuau only. No IA field belongs to this tag, so
        // the IA list below is written all false. Coming from a Cenario_Luau trigger, this
        // switches IALuau off and moves the Ping state from PingLuau to PingEscadasLuau.
        if (other.gameObject.CompareTag("Cenario_EscadaLuau")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            // This is the only true call in the Cenario_EscadaLuau block. After it runs,
            // PingEscadasLuau is the single active object of the 41.
            PingEscadasLuau.gameObject.SetActive(true);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);

            // All 18 IA calls pass false here. That is the same IA result as the Cenario_Intro,
            // Cenario_Saguap, Cenario_Julia and Cenario_Tunel blocks.
            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // Cenario_Luau selects PingLuau and IALuau. Nothing runs on trigger exit, so where
        // triggers overlap, the state follows the trigger entered last, not the one the collider
        // is inside now. Leaving an EscadaLuau trigger back into a Luau volume that was never
        // exited fires no new enter, so PingEscadasLuau stays on.
        if (other.gameObject.CompareTag("Cenario_Luau")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(true);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);

            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            // IALuau is the sixth IA field. In the Ping list, PingLuau is the eighth field,
            // another case where the two groups do not line up by position.
            IALuau.gameObject.SetActive(true);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // Cenario_Caixas selects PingCaixas and IACaixas and sets the other 39 objects inactive.
        if (other.gameObject.CompareTag("Cenario_Caixas")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            // PingCaixas is the seventh Ping field. Its IA partner, IACaixas, is written near the
            // end of the IA list below.
            PingCaixas.gameObject.SetActive(true);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);
            
            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(true);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // Cenario_Cozinha selects PingCozinha and IACozinha. Example: entering this trigger and
        // then a Cenario_EscadaCozinha trigger first leaves PingCozinha and IACozinha on. The
        // second entry then turns them off and turns PingEscadas_Cozinha and IAEscadas_Cozinha on,
        // so 2 objects are active after each step.
        if (other.gameObject.CompareTag("Cenario_Cozinha")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(true);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);

            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            // IACozinha is the third IA field, so its true call comes early in the IA list.
            IACozinha.gameObject.SetActive(true);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // Cenario_EscadaCozinha selects PingEscadas_Cozinha and IAEscadas_Cozinha.
        // IAEscadas_Cozinha is the last IA field, so its true call is the final statement of this
        // block.
        if (other.gameObject.CompareTag("Cenario_EscadaCozinha")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            // PingEscadas_Cozinha is the sixth Ping field, listed directly after PingCozinha,
            // whose block turns on the neighbouring pair.
            PingEscadas_Cozinha.gameObject.SetActive(true);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);

            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            // As the last IA field, IAEscadas_Cozinha is set last. Any exception thrown earlier in
            // the block leaves it in its previous state.
            IAEscadas_Cozinha.gameObject.SetActive(true);
        }
        if (other.gameObject.CompareTag("Cenario_Caixas")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(true);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);

            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(true);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // A trigger tagged exactly Cenario_Saguap turns on PingSaguao. No IA field belongs to this
        // block, so every IA object is set inactive. The match rests only on the string written
        // here.
        if (other.gameObject.CompareTag("Cenario_Saguap")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            // PingSaguao is the eighteenth Ping field and the only one set true in this block.
            PingSaguao.gameObject.SetActive(true);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);

            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // Cenario_Quartos selects PingQuartoGael and IAQuarto. The tag and the two field names all
        // differ, so this mapping is visible only in this block.
        if (other.gameObject.CompareTag("Cenario_Quartos")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            // PingQuartoGael is the last Ping field, so every other Ping object has already been
            // written false by the time it is turned on.
            PingQuartoGael.gameObject.SetActive(true);

            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            // IAQuarto is the fourteenth IA field and the partner of PingQuartoGael.
            IAQuarto.gameObject.SetActive(true);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // Cenario_Armazem selects PingArmazem and IAArmazem and sets the other 39 objects
        // inactive.
        if (other.gameObject.CompareTag("Cenario_Armazem")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            // PingArmazem is the nineteenth Ping field. IAArmazem, its partner, is the seventh IA
            // field, written below.
            PingArmazem.gameObject.SetActive(true);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);

            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(true);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // Cenario_Aulas selects PingSalaEscola and IASalaEscola. The tag text does not match the
        // field names, so this block is the only place that pairing is recorded.
        if (other.gameObject.CompareTag("Cenario_Aulas")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            // PingSalaEscola is the twentieth Ping field and the only Ping object left active by a
            // Cenario_Aulas entry.
            PingSalaEscola.gameObject.SetActive(true);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);

            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            // IASalaEscola is the thirteenth IA field.
            IASalaEscola.gameObject.SetActive(true);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // Cenario_Musica selects PingPiano and IAPiano. It is distinct from Cenario_EscadasMusica,
        // which uses the EscadasPiano pair. Moving between the two triggers swaps one pair for the
        // other.
        if (other.gameObject.CompareTag("Cenario_Musica")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            // PingPiano is the twenty-first Ping field, directly before PingEscadasPiano in the
            // list.
            PingPiano.gameObject.SetActive(true);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);

            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            // IAPiano is the eleventh IA field.
            IAPiano.gameObject.SetActive(true);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // Cenario_EscadasMusica selects PingEscadasPiano and IAEscadasPiano and sets the Piano
        // pair and all other objects inactive.
        if (other.gameObject.CompareTag("Cenario_EscadasMusica")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            // PingEscadasPiano is the twenty-second Ping field. Only PingQuartoGael is written
            // after it.
            PingEscadasPiano.gameObject.SetActive(true);
            PingQuartoGael.gameObject.SetActive(false);

            IAEscadao_Intro.gameObject.SetActive(false);
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            // IAEscadasPiano is the sixteenth IA field. Only the two Escadao_Garagem and
            // Escadas_Cozinha IA entries follow it.
            IAEscadasPiano.gameObject.SetActive(true);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // Cenario_Garagem selects PingGaragem and IAGaragem. This pair is separate from the
        // Escadao_Garagem pair selected by Cenario_Escadao, so the two tags never leave both pairs
        // on together.
        if (other.gameObject.CompareTag("Cenario_Garagem")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            // PingGaragem is the eleventh Ping field.
            PingGaragem.gameObject.SetActive(true);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);

            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            // IAGaragem is the fifth IA field.
            IAGaragem.gameObject.SetActive(true);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // Cenario_Biblioteca selects PingBiblioteca and IABiblioteca and sets the other 39 objects
        // inactive.
        if (other.gameObject.CompareTag("Cenario_Biblioteca")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            // PingBiblioteca is the thirteenth Ping field.
            PingBiblioteca.gameObject.SetActive(true);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);

            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            // IABiblioteca is the twelfth IA field.
            IABiblioteca.gameObject.SetActive(true);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // Cenario_Julia turns on PingJulia alone. No IA field belongs to this tag, so every IA
        // object is set inactive. Coming from a Biblioteca trigger, this turns off both
        // PingBiblioteca and IABiblioteca and leaves 1 object active instead of 2.
        if (other.gameObject.CompareTag("Cenario_Julia")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            // PingJulia is the twelfth Ping field and the only true call in this block.
            PingJulia.gameObject.SetActive(true);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);
            
            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
        // Cenario_Tunel turns on PingTunel alone and writes the whole IA group false, in the same
        // way as the Cenario_Julia block.
        if (other.gameObject.CompareTag("Cenario_Tunel")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            // PingTunel is the fourteenth Ping field. It has no IA partner.
            PingTunel.gameObject.SetActive(true);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);
            
            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
         // Cenario_Altar selects PingAltar and IAAltar and sets the other 39 objects inactive.
         if (other.gameObject.CompareTag("Cenario_Altar")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            PingMina2.gameObject.SetActive(false);
            // PingAltar is the seventeenth Ping field.
            PingAltar.gameObject.SetActive(true);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);

            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            // IAAltar is the fourth IA field.
            IAAltar.gameObject.SetActive(true);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
                // Cenario_Mina1 selects PingMina1 and IAMina1. It is kept apart from
                // Cenario_Mina2, which uses its own pair. Entering one of the two triggers after
                // the other swaps which pair is on.
                if (other.gameObject.CompareTag("Cenario_Mina1")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            // PingMina1 is the fifteenth Ping field, listed just before PingMina2.
            PingMina1.gameObject.SetActive(true);
            PingMina2.gameObject.SetActive(false);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);
            
            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            // IAMina1 is the eighth IA field, directly before IAMina2.
            IAMina1.gameObject.SetActive(true);
            IAMina2.gameObject.SetActive(false);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
                // Cenario_Mina2 selects PingMina2 and IAMina2. This is the last tag test, but the
                // tests are independent, so its position does not change the result for any single
                // entry.
                if (other.gameObject.CompareTag("Cenario_Mina2")) {
            PingIntro.gameObject.SetActive(false);
            PingEscadao_Intro.gameObject.SetActive(false);
            PingEscadao_Garagem.gameObject.SetActive(false);
            PingSalaJantar.gameObject.SetActive(false);
            PingCozinha.gameObject.SetActive(false);
            PingEscadas_Cozinha.gameObject.SetActive(false);
            PingCaixas.gameObject.SetActive(false);
            PingLuau.gameObject.SetActive(false);
            PingEscadasLuau.gameObject.SetActive(false);
            PingSalaTrofeu.gameObject.SetActive(false);
            PingGaragem.gameObject.SetActive(false);
            PingJulia.gameObject.SetActive(false);
            PingBiblioteca.gameObject.SetActive(false);
            PingTunel.gameObject.SetActive(false);
            PingMina1.gameObject.SetActive(false);
            // PingMina2 is the sixteenth Ping field. Entering this trigger from a Cenario_Mina1
            // trigger turns PingMina1 off and this object on.
            PingMina2.gameObject.SetActive(true);
            PingAltar.gameObject.SetActive(false);
            PingSaguao.gameObject.SetActive(false);
            PingArmazem.gameObject.SetActive(false);
            PingSalaEscola.gameObject.SetActive(false);
            PingPiano.gameObject.SetActive(false);
            PingEscadasPiano.gameObject.SetActive(false);
            PingQuartoGael.gameObject.SetActive(false);
            
            IAEscadao_Intro.gameObject.SetActive(false); 
            IASalaJantar.gameObject.SetActive(false);
            IACozinha.gameObject.SetActive(false);
            IAAltar.gameObject.SetActive(false);
            IAGaragem.gameObject.SetActive(false);
            IALuau.gameObject.SetActive(false);
            IAArmazem.gameObject.SetActive(false);
            IAMina1.gameObject.SetActive(false);
            // IAMina2 is the ninth IA field. After this block runs, IAMina2 and PingMina2 are the
            // only two of the 41 objects set active.
            IAMina2.gameObject.SetActive(true);
            IASalaTrofeu.gameObject.SetActive(false);
            IAPiano.gameObject.SetActive(false);
            IABiblioteca.gameObject.SetActive(false);
            IASalaEscola.gameObject.SetActive(false);
            IAQuarto.gameObject.SetActive(false);
            IACaixas.gameObject.SetActive(false);
            IAEscadasPiano.gameObject.SetActive(false);
            IAEscadao_Garagem.gameObject.SetActive(false);
            IAEscadas_Cozinha.gameObject.SetActive(false);
        }
    }
}
