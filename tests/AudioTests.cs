/*
 * Checks that each tap on the settings scene's audio object switches its label between Audio (Off)
 * and Audio (On).
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AudioTests : Outils
{
    [Fact]
    public void Deux_touches_coupent_puis_remettent_le_son()
    {
        Demarrer();
        Moteur.Charger("parametres");
        Toucher("audio");
        Assert.Equal("Audio (Off)", Trouver("audio").GetComponentsInChildren<Text>()[0].text);
        Toucher("audio");
        Assert.Equal("Audio (On)", Trouver("audio").GetComponentsInChildren<Text>()[0].text);
    }
}
