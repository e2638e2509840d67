using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Faz a parte do Unity no nível: monta a cena e roda um frame por linha da entrada, com as teclas
/// da linha seguradas nesse frame; depois de cada frame escreve o que o HUD mostra.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Nivel nivel = Nivel.Construir();
        HashSet<KeyCode> seguradas = new HashSet<KeyCode>();
        string linha;
        while ((linha = Console.ReadLine()) != null)
        {
            HashSet<KeyCode> teclas = new HashSet<KeyCode>();
            foreach (string nome in linha.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                if (Enum.TryParse(nome, out KeyCode tecla))
                    teclas.Add(tecla);
                else
                    Console.Error.WriteLine($"tecla desconhecida: {nome}");
            foreach (KeyCode tecla in teclas)
                if (!seguradas.Contains(tecla))
                    Input.Press(tecla);
            foreach (KeyCode tecla in seguradas)
                if (!teclas.Contains(tecla))
                    Input.Release(tecla);
            seguradas = teclas;
            Engine.Frame();
            Console.WriteLine(nivel.TextoHud());
        }
    }
}
