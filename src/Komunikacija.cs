using System.IO;
using UnityEngine;

/// <summary>
/// Holds the state of three native interstitial slots in static fields that other components read.
/// The Ucitaj methods, reached by SendMessage, ask NativnaStrana for a slot's ad and copy its
/// fields into that slot's statics. The Otvori methods report a click on a slot, and the last two
/// forward commands and analytics events. Because the state is static, it outlives scene rebuilds.
/// A slot's strings keep their last values after a failed load; only its flag is cleared.
/// </summary>
public class Komunikacija : MonoBehaviour
{
	/// <summary>
	/// True only after the latest load of that slot found an ad.
	/// </summary>
	public static bool imaNativeAdInterstitial, imaNativeAdInterstitial2, imaNativeAdInterstitial3;

	/// <summary>
	/// True when the ad's big-image file exists on disk at load time.
	/// </summary>
	public static bool imaVelikuSlikuNativeIntersititial, imaVelikuSlikuNativeIntersititial2, imaVelikuSlikuNativeIntersititial3;

	public static bool Chartboost;

	public static string adtitleFaceInterstitial, adtitleFaceInterstitial2, adtitleFaceInterstitial3;

	public static string adCalltoActionFaceInterstitial, adCalltoActionFaceInterstitial2, adCalltoActionFaceInterstitial3;

	public static string adDescriptionInterstitial, adDescriptionInterstitial2, adDescriptionInterstitial3;

	/// <summary>
	/// Paths to each slot's logo file. The file is checked for existence only when the image is
	/// read.
	/// </summary>
	public static string putanjaDoLogoaInterstitial, putanjaDoLogoaInterstitial2, putanjaDoLogoaInterstitial3;

	public static string putanjaDoBigImageInterstitial2, putanjaDoBigImageInterstitial3;

	/// <summary>
	/// Shared by all slots, so the last successful load sets it. For example, loading slots 1, 2
	/// and 3 leaves ad 3's AdChoices address here.
	/// </summary>
	public static string adAdChoiceUrlInterstitial;

	public void UcitajNoviNativeInterstitialAd()
	{
		// Slot 1 has no static field for a big-image path, so the path goes into this local and is
		// discarded. The slot-1 has-big-image flag is still set.
		string velikaSlika = null;
		Komunikacija.UcitajNativeInterstitial(1, ref Komunikacija.imaNativeAdInterstitial, ref Komunikacija.adtitleFaceInterstitial, ref Komunikacija.adCalltoActionFaceInterstitial, ref Komunikacija.adDescriptionInterstitial, ref Komunikacija.putanjaDoLogoaInterstitial, ref velikaSlika, ref Komunikacija.imaVelikuSlikuNativeIntersititial);
	}

	public void UcitajNoviNativeInterstitialAd2() => Komunikacija.UcitajNativeInterstitial(2, ref Komunikacija.imaNativeAdInterstitial2, ref Komunikacija.adtitleFaceInterstitial2, ref Komunikacija.adCalltoActionFaceInterstitial2, ref Komunikacija.adDescriptionInterstitial2, ref Komunikacija.putanjaDoLogoaInterstitial2, ref Komunikacija.putanjaDoBigImageInterstitial2, ref Komunikacija.imaVelikuSlikuNativeIntersititial2);

	public void UcitajNoviNativeInterstitialAd3() => Komunikacija.UcitajNativeInterstitial(3, ref Komunikacija.imaNativeAdInterstitial3, ref Komunikacija.adtitleFaceInterstitial3, ref Komunikacija.adCalltoActionFaceInterstitial3, ref Komunikacija.adDescriptionInterstitial3, ref Komunikacija.putanjaDoLogoaInterstitial3, ref Komunikacija.putanjaDoBigImageInterstitial3, ref Komunikacija.imaVelikuSlikuNativeIntersititial3);

	private static void UcitajNativeInterstitial(int slot, ref bool ima, ref string naslov, ref string poziv, ref string opis, ref string logo, ref string velikaSlika, ref bool imaVeliku)
	{
		// Every request is logged, whether or not an ad is found; the tests count these lines.
		UnityEngine.Debug.Log("Komunikacija trazi native interstitial " + slot);
		// The flag is cleared before the lookup, so a slot whose ad disappears reads as empty.
		ima = false;
		NativniOglas oglas = NativnaStrana.TraziOglas(slot);
		if (oglas != null)
		{
			naslov = oglas.Naslov;
			poziv = oglas.Poziv;
			opis = oglas.Opis;
			logo = oglas.Logo;
			velikaSlika = oglas.VelikaSlika;
			imaVeliku = File.Exists(oglas.VelikaSlika);
			Komunikacija.adAdChoiceUrlInterstitial = oglas.AdChoices;
			ima = true;
		}
	}

	public void OtvoriNativeInterstitialAd() => NativnaStrana.KlikNaOglas(1);

	public void OtvoriNativeInterstitialAd2() => NativnaStrana.KlikNaOglas(2);

	public void OtvoriNativeInterstitialAd3() => NativnaStrana.KlikNaOglas(3);

	public void RazneFunkcije(string funkcija) => NativnaStrana.Komanda(funkcija);

	public void LogujFlurryDogadjaj(string dogadjaj) => NativnaStrana.Dogadjaj(dogadjaj);
}
