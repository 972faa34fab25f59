/*
 * Builds from scratch the scene that the driver and tests run against. It resets the engine world
 * and then creates every object through one helper, which records the object in Objekti in
 * creation order. Each component's fields are wired by hand right after the component is added.
 * The ad dialogs, the mini-games screen and the localization root are kept inactive while they are
 * wired, so their components first become enabled only once their references are set. Nadji gives
 * tests and commands name lookup that ignores active state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scena
{
	/// <summary>
	/// Every object made by Napravi, in creation order. Napravi() clears it before rebuilding, so
	/// references from an earlier build go stale.
	/// </summary>
	public static readonly List<GameObject> Objekti = new List<GameObject>();

	/// <summary>
	/// Returns the first object with that name, active or not, and throws if none exists. Names
	/// such as "Naslov" and "Logo" repeat in each dialog, so this always returns the copy in
	/// Dijalog1.
	/// </summary>
	public static GameObject Nadji(string ime) => Scena.Objekti.FirstOrDefault(o => o.name == ime) ?? throw new ArgumentException("nema objekta " + ime);

	/// <summary>
	/// Sets the parent before the local position, so x and y are relative to the parent. With a
	/// null parent the object is a root.
	/// </summary>
	private static GameObject Napravi(string ime, GameObject roditelj, float x = 0f, float y = 0f)
	{
		GameObject objekat = new GameObject(ime);
		objekat.transform.parent = roditelj?.transform;
		objekat.transform.localPosition = new Vector3(x, y, 0f);
		Scena.Objekti.Add(objekat);
		return objekat;
	}

	private static Text Tekst(string ime, GameObject roditelj) => Scena.Napravi(ime, roditelj).AddComponent<Text>();

	private static Image Slika(string ime, GameObject roditelj) => Scena.Napravi(ime, roditelj).AddComponent<Image>();

	/// <summary>
	/// The BoxCollider, 1 unit per side by default, is what lets a click raycast hit the button.
	/// </summary>
	private static GameObject Dugme(string ime, GameObject roditelj, float x, float y)
	{
		GameObject dugme = Scena.Napravi(ime, roditelj, x, y);
		dugme.AddComponent<BoxCollider>();
		return dugme;
	}

	/// <summary>
	/// Each dialog starts hidden, with its close button hidden too. The close button sits at (4, 4)
	/// and AdChoices at (4, -4), apart from the ad button at the centre, so a click on one cannot
	/// hit another. Dialog 1's ad button has no number suffix; dialogs 2 and 3 add theirs.
	/// </summary>
	private static GameObject Dijalog(GameObject interstitial, int broj, out GameObject x)
	{
		GameObject dijalog = Scena.Napravi("Dijalog" + broj, interstitial);
		dijalog.SetActive(false);
		x = Scena.Dugme("xDugmeNativeInterstitial", dijalog, 4f, 4f);
		x.SetActive(false);
		Scena.Dugme(broj == 1 ? "NativeInterstitialDugme" : "NativeInterstitialDugme" + broj, dijalog, 0f, 0f).AddComponent<Animator>();
		Scena.Dugme("adchoicesDugme", dijalog, 4f, -4f);
		return dijalog;
	}

	public static void Napravi()
	{
		// The world is reset first, so time, scheduled invokes, PlayerPrefs, volume and the random
		// seed are back at their start values before any component is added.
		Svet.Resetuj();
		Scena.Objekti.Clear();
		GameObject kutija = Scena.Napravi("Kutija", null);
		kutija.AddComponent<Animator>();
		// The Kutija controller is handed to the Santa animation, so both components act on the
		// same object.
		Scena.Napravi("Santa", null).AddComponent<AnimacijaSanta>().kutija = kutija.AddComponent<KutijaKontrola>();
		Scena.Napravi("Komunikacija", null).AddComponent<Komunikacija>();
		GameObject interstitial = Scena.Napravi("NativeInterstitial", null);
		// The interstitial is placed at z 10 and deactivated before its controller is added, so
		// the controller is not enabled until a test enables the object, after all its fields are
		// set.
		interstitial.transform.localPosition = new Vector3(0f, 0f, 10f);
		interstitial.SetActive(false);
		NativeInterstitialController k = interstitial.AddComponent<NativeInterstitialController>();
		k.HudCamera = Scena.Napravi("HudKamera", null).AddComponent<Camera>();
		GameObject d1 = Scena.Dijalog(interstitial, 1, out k.closeDugme);
		(k.titleTXT, k.callToActionTXT, k.descriptionTXT, k.slikaNative) = (Scena.Tekst("Naslov", d1), Scena.Tekst("Poziv", d1), Scena.Tekst("Opis", d1), Scena.Slika("Logo", d1));
		GameObject d2 = Scena.Dijalog(interstitial, 2, out k.closeDugmed2);
		(k.titleTXTd2, k.callToActionTXTd2, k.descriptionTXTd2, k.slikaNatived2, k.slikaBigNatived2) = (Scena.Tekst("Naslov", d2), Scena.Tekst("Poziv", d2), Scena.Tekst("Opis", d2), Scena.Slika("Logo", d2), Scena.Slika("VelikaSlika", d2));
		GameObject d3 = Scena.Dijalog(interstitial, 3, out k.closeDugmed3);
		(k.titleTXTd3, k.callToActionTXTd3, k.descriptionTXTd3, k.slikaNatived3, k.slikaBigNatived3) = (Scena.Tekst("Naslov", d3), Scena.Tekst("Poziv", d3), Scena.Tekst("Opis", d3), Scena.Slika("Logo", d3), Scena.Slika("VelikaSlika", d3));
		// The dialogs are listed in slot order, so index 0 is slot 1.
		k.dijalozi = new[] { d1, d2, d3 };
		GameObject mini = Scena.Napravi("MiniGamesEkran", null);
		mini.SetActive(false);
		MiniGamesEkran ekran = mini.AddComponent<MiniGamesEkran>();
		GameObject polje = Scena.Napravi("NativePolje", mini);
		(ekran.nativeNaslov, ekran.nativePoziv, ekran.nativeOpis, ekran.nativeLogo) = (Scena.Tekst("MiniNaslov", polje), Scena.Tekst("MiniPoziv", polje), Scena.Tekst("MiniOpis", polje), Scena.Slika("MiniLogo", polje));
		polje.AddComponent<NativePoljeMini>().miniEkran = ekran;
		// The localization root stays inactive while its fonts, texts and the subscription child
		// are filled. The SetActive(true) at the end then enables its components and its
		// children's components in one pass.
		GameObject lokalizacija = Scena.Napravi("Lokalizacija", null);
		lokalizacija.SetActive(false);
		uniqueLocalizationUI ui = lokalizacija.AddComponent<uniqueLocalizationUI>();
		(ui.StandardFont, ui.thaiFont, ui.texts) = (new Font("Standardni"), new Font("Tajlandski"), new uniqueLocalizationUI.TextElementList());
		GameObject pretplata = Scena.Napravi("Pretplata", lokalizacija);
		pretplata.AddComponent<xmlParserSubscribe>().tekstovi = new[] { Scena.Tekst("PretplataNaslov", pretplata), Scena.Tekst("PretplataOpis", pretplata) };
		// Each entry pairs a Text with the xmlIndex of its string. All three start at scale 2, so
		// a different scale seen later was set by the localization code.
		foreach ((string ime, int indeks) in new[] { ("Igraj", 0), ("Podesavanja", 1), ("DnevniPoklon", 105) })
		{
			Text tekst = Scena.Tekst(ime, lokalizacija);
			tekst.transform.localScale = new Vector3(2f, 2f, 1f);
			ui.texts.Add(new uniqueLocalizationUI.Texts { description = ime, textTransform = tekst.transform, xmlIndex = indeks });
		}
		lokalizacija.SetActive(true);
	}
}
