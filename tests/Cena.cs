using UnityEngine;
using Xunit;

// O mundo do motor é estático, como no Unity: um teste de cada vez.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Base dos testes: cada um começa com o mundo vazio e faz a parte do Unity.</summary>
public abstract class Cena
{
    protected Cena() => Engine.Reset();

    protected static void Frames(int quantos)
    {
        for (int i = 0; i < quantos; i++)
            Engine.Frame();
    }

    /// <summary>Aperta a tecla por um frame; ela é solta no frame seguinte.</summary>
    protected static void Apertar(KeyCode tecla)
    {
        Input.Press(tecla);
        Engine.Frame();
        Input.Release(tecla);
    }

    protected static GameObject Objeto(string nome, Vector3 posicao = default, string tag = "Untagged")
    {
        GameObject objeto = new GameObject(nome) { tag = tag };
        objeto.transform.position = posicao;
        return objeto;
    }

    protected static GameObject Corpo(string nome, Vector3 posicao, string tag, bool gatilho = false, bool rigido = true)
    {
        GameObject objeto = Objeto(nome, posicao, tag);
        if (rigido)
            objeto.AddComponent<Rigidbody>();
        objeto.AddComponent<BoxCollider>().isTrigger = gatilho;
        return objeto;
    }

    /// <summary>Um corpo com a tag aparece sobre o alvo por um frame e some.</summary>
    protected static void Acertar(GameObject alvo, string tag, bool gatilho = false)
    {
        GameObject bala = Corpo("Bala", alvo.transform.position, tag, gatilho);
        Engine.Frame();
        Object.DestroyImmediate(bala);
    }

    /// <summary>Um estado da IA com estas ações e sem transições.</summary>
    protected static Estado EstadoCom(params Acao[] acoes)
    {
        Estado estado = ScriptableObject.CreateInstance<Estado>();
        estado.Acoes = acoes;
        estado.Transicoes = new Transicao[0];
        return estado;
    }
}
