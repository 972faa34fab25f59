/*
 * Checks what the localization component writes into the scene's texts when the scene starts, when
 * the language changes by name, and when it changes by index. It also checks that the subscription
 * texts follow the same language. Every test rebuilds the scene first, so each one starts from
 * English and empty PlayerPrefs.
 */
using ArabicSupport;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LokalizacijaTest
{
	private static Text Tekst(string ime) => Scena.Nadji(ime).GetComponent<Text>();

	/// <summary>
	/// Only x is compared, because the scale is set uniformly in x and y.
	/// </summary>
	private static float Skala(string ime) => Scena.Nadji(ime).transform.localScale.x;

	[Fact]
	public void NaPocetkuEngleskiSaSkalomSvakogUnosaIPretplatom()
	{
		Scena.Napravi();
		Assert.Equal("Play", LokalizacijaTest.Tekst("Igraj").text);
		Assert.Equal("Settings", LokalizacijaTest.Tekst("Podesavanja").text);
		// Scena gave both entries scale 2, so the expected 1.8 means this entry's scale was
		// changed while Igraj kept its own.
		Assert.Equal(1.8f, LokalizacijaTest.Skala("Podesavanja"), 4);
		Assert.Equal(2f, LokalizacijaTest.Skala("Igraj"), 4);
		Assert.Equal("Go Premium", LokalizacijaTest.Tekst("PretplataNaslov").text);
	}

	[Fact]
	public void PromenaJezikaMenjaFontOblikujeArapskiIPretplataPrati()
	{
		Scena.Napravi();
		// The language name is passed as a string because it does not parse as an int.
		Program.Izvrsi("send Lokalizacija ChangeLanguage Tajlandski");
		Assert.Equal("Tajlandski", LokalizacijaTest.Tekst("Igraj").font.name);
		Assert.Equal("ของขวัญ รายวัน", LokalizacijaTest.Tekst("DnevniPoklon").text);
		Assert.Equal("สมัครสมาชิก", LokalizacijaTest.Tekst("PretplataNaslov").text);
		Program.Izvrsi("send Lokalizacija ChangeLanguage Arapski");
		// Arabic keeps the standard font; only Thai switches fonts.
		Assert.Equal("Standardni", LokalizacijaTest.Tekst("Igraj").font.name);
		Assert.Equal("\uFE95\uFE8D\uFEA9\uFE8D\uFEAA\uFECB\uFEF9\uFE8D", LokalizacijaTest.Tekst("Podesavanja").text);
		Assert.Equal("\uFE94\uFEF4\uFEE3\uFEEE\uFEF3 \uFE94\uFEF3\uFEAA\uFEEB", LokalizacijaTest.Tekst("DnevniPoklon").text);
		Assert.Equal(2.2f, LokalizacijaTest.Skala("Podesavanja"), 4);
		// The expected value goes through the same Fix call, so the check follows the shaping code
		// and not a fixed literal.
		Assert.Equal(ArabicFixer.Fix("اشترك الآن"), LokalizacijaTest.Tekst("PretplataNaslov").text);
	}

	[Fact]
	public void PoIndeksuCuvaIndeksIJezikAVratiVelicinuDajeSkaluUnosa()
	{
		Scena.Napravi();
		// The integer argument selects a language by its position; index 14 is expected to mean
		// Thai.
		Program.Izvrsi("send Lokalizacija ChangeLanguageByIndex 14");
		Assert.Equal(14, PlayerPrefs.GetInt("setovan_indeks_jezik_a"));
		// The language is expected under both keys, "language" and "jezik".
		Assert.Equal("Tajlandski", PlayerPrefs.GetString("language", null));
		Assert.Equal("Tajlandski", PlayerPrefs.GetString("jezik", null));
		Assert.Equal("เล่น", LokalizacijaTest.Tekst("Igraj").text);
		Assert.Equal(0.8f, Scena.Nadji("Lokalizacija").GetComponent<uniqueLocalizationUI>().VratiVelicinu(1));
	}
}
