using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the native-ad interstitial and the mini-games field through the command driver and checks
/// both the scene and the console log. xUnit makes a new instance for each test, so each test sends
/// the console to its own writer and points NATIVNI_OGLASI at its own temporary folder. Dispose
/// clears the variable and deletes that folder. Ads exist only if a test copies the sample files
/// in. Pripremi then loads all three slots and clears the log, so assertions see only later output.
/// </summary>
public class NativeTest : IDisposable
{
	private readonly StringWriter izlaz = new StringWriter();

	private readonly string folder = Directory.CreateTempSubdirectory().FullName;

	public NativeTest()
	{
		Console.SetOut(this.izlaz);
		Environment.SetEnvironmentVariable("NATIVNI_OGLASI", this.folder);
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("NATIVNI_OGLASI", null);
		Directory.Delete(this.folder, true);
	}

	private void Kopiraj()
	{
		// Copies every sample ad file from the Oglasi folder next to the test binaries. Copying
		// twice into the same folder would throw, because File.Copy does not overwrite.
		foreach (string fajl in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Oglasi")))
		{
			File.Copy(fajl, Path.Combine(this.folder, Path.GetFileName(fajl)));
		}
	}

	private void Pripremi(bool saOglasima)
	{
		if (saOglasima)
		{
			this.Kopiraj();
		}
		Scena.Napravi();
		// Loading happens before any dialog is shown, so each slot's flag reflects whether its
		// files exist.
		Program.Izvrsi("send Komunikacija UcitajNoviNativeInterstitialAd");
		Program.Izvrsi("send Komunikacija UcitajNoviNativeInterstitialAd2");
		Program.Izvrsi("send Komunikacija UcitajNoviNativeInterstitialAd3");
		this.izlaz.GetStringBuilder().Clear();
	}

	private int Otvori()
	{
		Program.Izvrsi("enable NativeInterstitial");
		// Returns the single dialog left active after enabling, or 0 if none is. SingleOrDefault
		// throws if more than one is active.
		return Enumerable.Range(1, 3).SingleOrDefault(i => Scena.Nadji("Dijalog" + i).activeSelf);
	}

	private string[] Oglas(int broj) => File.ReadAllLines(Path.Combine(this.folder, "oglas" + broj + ".txt"));

	/// <summary>
	/// GameObject.Find sees only active objects, so with same-named texts in all three dialogs this
	/// returns the one in the dialog on screen.
	/// </summary>
	private static string Tekst(string ime) => GameObject.Find(ime).GetComponent<Text>().text;

	/// <summary>
	/// The width comes from the loaded texture, which shows which slot's logo was used.
	/// </summary>
	private static int Sirina(string ime) => GameObject.Find(ime).GetComponent<Image>().sprite.texture.width;

	/// <summary>
	/// Collects, in order, the slot numbers of each "trazi native interstitial" log line, that is,
	/// each ad request since the log was last cleared.
	/// </summary>
	private int[] Trazeni() => Regex.Matches(this.izlaz.ToString(), @"Komunikacija trazi native interstitial (\d)").Select(m => int.Parse(m.Groups[1].Value)).ToArray();

	private bool Otvoren => Scena.Nadji("NativeInterstitial").activeSelf;

	[Fact]
	public void OtvaranjePrikazujeOglasPaXPosle25SekundiZatvaraITraziNovi()
	{
		this.Pripremi(true);
		int n = this.Otvori();
		Assert.Equal(this.Oglas(n).Take(3), new[] { NativeTest.Tekst("Naslov"), NativeTest.Tekst("Poziv"), NativeTest.Tekst("Opis") });
		// Sample logo N is expected to be 8·N pixels wide, which ties the logo to the slot shown.
		Assert.Equal(8 * n, NativeTest.Sirina("Logo"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.Contains("native: TurnOffBanner", this.izlaz.ToString());
		Assert.Contains("analitika: IMPRESIJA_NATIVE_INTERSTITIAL", this.izlaz.ToString());
		Program.Izvrsi("wait 2.4");
		// At 2.4 seconds the close button is still hidden, so Find returns null. It must appear by
		// 2.5 seconds.
		Assert.Null(GameObject.Find("xDugmeNativeInterstitial"));
		Program.Izvrsi("wait 0.1");
		// The log is cleared here, so Trazeni below counts only requests made by closing.
		this.izlaz.GetStringBuilder().Clear();
		Program.Izvrsi("click xDugmeNativeInterstitial");
		Assert.False(this.Otvoren);
		Assert.Equal(1f, AudioListener.volume);
		// Closing requests a fresh ad only for the slot that was shown.
		Assert.Equal(new[] { n }, this.Trazeni());
	}

	[Fact]
	public void KlikNaOglasGaOtvaraBezNovogAPritisakNaDrugomDugmetuNista()
	{
		this.Pripremi(true);
		int n = this.Otvori();
		string dugme = n == 1 ? "NativeInterstitialDugme" : "NativeInterstitialDugme" + n;
		// A press on the ad button released over AdChoices must do nothing: the dialog stays open
		// and no URL opens.
		Program.Izvrsi("click " + dugme + " adchoicesDugme");
		Assert.True(this.Otvoren);
		Assert.DoesNotContain("OpenURL", this.izlaz.ToString());
		Program.Izvrsi("click " + dugme);
		Assert.False(this.Otvoren);
		Assert.Contains("native: klik na oglas " + n, this.izlaz.ToString());
		Assert.Empty(this.Trazeni());
	}

	[Fact]
	public void BezOglasaTraziSvaTriIGasiSe()
	{
		// With no ad files, opening finds no dialog to show. It closes itself, restores volume,
		// and requests all three slots again, in order.
		this.Pripremi(false);
		Assert.Equal(0, this.Otvori());
		Assert.False(this.Otvoren);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(new[] { 1, 2, 3 }, this.Trazeni());
	}

	[Fact]
	public void MiniIgrePopunjavajuNativePoljeIzPrvogOglasaKadJeUcitan()
	{
		this.Pripremi(false);
		Program.Izvrsi("enable MiniGamesEkran");
		// Before any ad is loaded, the mini texts are left untouched, so they are still null.
		Assert.Null(NativeTest.Tekst("MiniNaslov"));
		Program.Izvrsi("disable MiniGamesEkran");
		this.Kopiraj();
		Program.Izvrsi("send Komunikacija UcitajNoviNativeInterstitialAd");
		Program.Izvrsi("enable MiniGamesEkran");
		Assert.Equal(this.Oglas(1).Take(3), new[] { NativeTest.Tekst("MiniNaslov"), NativeTest.Tekst("MiniPoziv"), NativeTest.Tekst("MiniOpis") });
		Assert.Equal(8, NativeTest.Sirina("MiniLogo"));
	}
}
