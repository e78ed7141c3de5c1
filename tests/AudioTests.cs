using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AudioTests : Outils
{
    [Fact]
    public void Deux_touches_coupent_puis_remettent_le_son()
    {
        ActivationAudio bouton = null;
        Charger(() => bouton = Objet<ActivationAudio>());
        bouton.Bro = bouton.GetComponent<Text>();

        Moteur.Toucher(bouton);
        Moteur.Trame();
        Assert.Equal("Audio (Off)", bouton.Bro.text);
        Moteur.Toucher(bouton);
        Moteur.Trame();
        Assert.Equal("Audio (On)", bouton.Bro.text);
    }
}
