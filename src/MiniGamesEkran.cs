using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the mini-games native ad field from slot 1 of Komunikacija. It does nothing while slot 1
/// has no ad. The logo is replaced only when its file exists.
/// </summary>
public class MiniGamesEkran : MonoBehaviour
{
	public Text nativeNaslov;

	public Text nativePoziv;

	public Text nativeOpis;

	public Image nativeLogo;

	public void PodesiNativePodatke()
	{
		if (!Komunikacija.imaNativeAdInterstitial)
		{
			return;
		}
		this.nativeNaslov.text = Komunikacija.adtitleFaceInterstitial;
		this.nativePoziv.text = Komunikacija.adCalltoActionFaceInterstitial;
		this.nativeOpis.text = Komunikacija.adDescriptionInterstitial;
		string path = Komunikacija.putanjaDoLogoaInterstitial;
		if (File.Exists(path))
		{
			byte[] data = File.ReadAllBytes(path);
			// The 2×2 size is only a starting size; LoadImage resizes the texture to the image.
			Texture2D texture2D = new Texture2D(2, 2, TextureFormat.ARGB32, false);
			texture2D.LoadImage(data);
			// The old logo is passed to NativeInterstitialController.UnistiSliku before a new
			// sprite replaces it.
			NativeInterstitialController.UnistiSliku(this.nativeLogo);
			this.nativeLogo.sprite = Sprite.Create(texture2D, new Rect(0f, 0f, texture2D.width, texture2D.height), new Vector2(0.5f, 0.5f));
		}
	}
}
