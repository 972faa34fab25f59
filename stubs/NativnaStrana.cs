// Stand-in for the phone's native side: the ad network, the banner and the analytics.
// Ads come from the folder that NATIVNI_OGLASI names, else from the sample folder Oglasi beside the program:
// oglasN.txt (title, call to action, description, AdChoices address, a line each), logoN.png and slikaN.png.
using System;
using System.IO;

public record NativniOglas(string Naslov, string Poziv, string Opis, string AdChoices, string Logo, string VelikaSlika);

public static class NativnaStrana
{
	public static NativniOglas TraziOglas(int slot)
	{
		string folder = Environment.GetEnvironmentVariable("NATIVNI_OGLASI") ?? Path.Combine(AppContext.BaseDirectory, "Oglasi");
		string tekst = Path.Combine(folder, "oglas" + slot + ".txt");
		if (!File.Exists(tekst))
		{
			return null;
		}
		string[] r = File.ReadAllLines(tekst);
		return new NativniOglas(r[0], r[1], r[2], r[3], Path.Combine(folder, "logo" + slot + ".png"), Path.Combine(folder, "slika" + slot + ".png"));
	}

	public static void KlikNaOglas(int slot) => Console.WriteLine("native: klik na oglas " + slot);

	public static void Komanda(string komanda) => Console.WriteLine("native: " + komanda);

	public static void Dogadjaj(string dogadjaj) => Console.WriteLine("analitika: " + dogadjaj);
}
