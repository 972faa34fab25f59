/*
 * Shows one of three native-ad dialog layouts while this object is active, and tears it down on
 * disable. OnEnable saves and mutes AudioListener.volume and asks Komunikacija to hide the banner.
 * UpaliDostupanDijalog then picks a layout whose static Komunikacija readiness flags are set,
 * fills it through PodesiDijalog1/2/3, and requests reloads for layouts that were not ready.
 * Update turns a mouse press and release into raycasts on HudCamera and acts by the hit object's
 * name. Closing, clicking through, or having nothing to show all deactivate the object, and
 * OnDisable restores the volume and, unless the ad was opened, requests a fresh ad for the shown
 * slot.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class NativeInterstitialController : MonoBehaviour
{
	public Camera HudCamera;

	/// <summary>
	/// Name hit on mouse press, or an empty string on a miss; a click only counts when the release
	/// hits the same name.
	/// </summary>
	private string rez2dKamera;

	[UnityEngine.Header("NativeObjectsDijalog1")]
	public Image slikaNative;

	public Text callToActionTXT;

	public Text titleTXT;

	public Text descriptionTXT;

	public GameObject closeDugme;

	[UnityEngine.Header("NativeObjectsDijalog2")]
	public Image slikaNatived2;

	public Image slikaBigNatived2;

	public Text callToActionTXTd2;

	public Text titleTXTd2;

	public Text descriptionTXTd2;

	public GameObject closeDugmed2;

	[UnityEngine.Header("NativeObjectsDijalog3")]
	public Image slikaNatived3;

	public Image slikaBigNatived3;

	public Text callToActionTXTd3;

	public Text titleTXTd3;

	public Text descriptionTXTd3;

	public GameObject closeDugmed3;

	/// <summary>
	/// Roots of the three layouts. Indexes 0, 1 and 2 are shown by PodesiDijalog1, 2 and 3 and are
	/// hidden together by UgasiDijaloge, so the array needs at least three entries.
	/// </summary>
	public GameObject[] dijalozi;

	/// <summary>
	/// Holds 1, 2 or 3 for the layout that was last shown, and OnDisable uses it to choose which
	/// slot to reload. It starts at 0, and nothing resets it between sessions.
	/// </summary>
	private int prikazanDijalog;

	/// <summary>
	/// True means OnDisable should request a replacement ad. OnEnable sets it, and each
	/// OtvoriNativeAd variant clears it, so a click-through skips that reload.
	/// </summary>
	private bool ponovi = true;

	private bool vratiZvuk;

	/// <summary>
	/// Listener volume saved by OnEnable before muting, and written back in OnDisable.
	/// </summary>
	private float prethodniVolume;

	/// <summary>
	/// Object whose press animation was started. On mouse up it is released here even if the
	/// pointer has moved elsewhere.
	/// </summary>
	private string pritisnutiObjekat = string.Empty;

	private static void TestirajImplementaciju()
	{
	}

	/// <summary>
	/// Layout 1 needs only imaNativeAdInterstitial, while layouts 2 and 3 also need their big-image
	/// flag. With all three ready, Random.Range(0,100) maps 0–32 to layout 1, 33–65 to layout 2 and
	/// 66–99 to layout 3; for example, 70 shows layout 3. With two ready, values below 50 take the
	/// lower-numbered one.
	/// </summary>
	private void UpaliDostupanDijalog()
	{
		bool dijalog1Spreman = false;
		bool dijalog2Spreman = false;
		bool dijalog3Spreman = false;
		// Starts true and is cleared only in the final else, when no layout is ready.
		bool dijalogIzabran = true;
		if (Komunikacija.imaNativeAdInterstitial)
		{
			dijalog1Spreman = true;
		}
		if (Komunikacija.imaNativeAdInterstitial2 && Komunikacija.imaVelikuSlikuNativeIntersititial2)
		{
			dijalog2Spreman = true;
		}
		if (Komunikacija.imaNativeAdInterstitial3 && Komunikacija.imaVelikuSlikuNativeIntersititial3)
		{
			dijalog3Spreman = true;
		}
		if (dijalog1Spreman && dijalog2Spreman && dijalog3Spreman)
		{
			UnityEngine.Debug.Log("nativeInterstitial bira jedan od sva 3");
			int izbor = UnityEngine.Random.Range(0, 100);
			if (izbor < 33)
			{
				this.PodesiDijalog1();
			}
			else if (izbor < 66)
			{
				this.PodesiDijalog2();
			}
			else
			{
				this.PodesiDijalog3();
			}
		}
		else if (dijalog1Spreman && dijalog2Spreman)
		{
			UnityEngine.Debug.Log("nativeInterstitial bira jedan od 1 i 2");
			int izbor = UnityEngine.Random.Range(0, 100);
			if (izbor < 50)
			{
				this.PodesiDijalog1();
			}
			else
			{
				this.PodesiDijalog2();
			}
		}
		else if (dijalog1Spreman && dijalog3Spreman)
		{
			UnityEngine.Debug.Log("nativeInterstitial bira jedan od 1 i 3");
			int izbor = UnityEngine.Random.Range(0, 100);
			if (izbor < 50)
			{
				this.PodesiDijalog1();
			}
			else
			{
				this.PodesiDijalog3();
			}
		}
		else if (dijalog2Spreman && dijalog3Spreman)
		{
			UnityEngine.Debug.Log("nativeInterstitial bira jedan od 2 i 3");
			int izbor = UnityEngine.Random.Range(0, 100);
			if (izbor < 50)
			{
				this.PodesiDijalog2();
			}
			else
			{
				this.PodesiDijalog3();
			}
		}
		else if (dijalog1Spreman)
		{
			UnityEngine.Debug.Log("nativeInterstitial ima samo opciju za prvi dijalog");
			this.PodesiDijalog1();
		}
		else if (dijalog2Spreman)
		{
			UnityEngine.Debug.Log("nativeInterstitial ima samo opciju za drugi dijalog");
			this.PodesiDijalog2();
		}
		else if (dijalog3Spreman)
		{
			UnityEngine.Debug.Log("nativeInterstitial ima samo opciju za treci dijalog");
			this.PodesiDijalog3();
		}
		else
		{
			UnityEngine.Debug.Log("nativeInterstitial nema nijednu ispravnu opciju");
			dijalogIzabran = false;
		}
		// Every layout that was not ready gets a reload request here, whatever layout was shown.
		if (!dijalog1Spreman)
		{
			UnityEngine.Debug.Log("nativeInterstitial ponovo ucitava prvi");
			// Each Komunikacija access looks the object up by name and silently does nothing when
			// it is absent.
			if (GameObject.Find("Komunikacija") != null)
			{
				GameObject.Find("Komunikacija").GetComponent<Komunikacija>().UcitajNoviNativeInterstitialAd();
			}
		}
		if (!dijalog2Spreman)
		{
			UnityEngine.Debug.Log("nativeInterstitial ponovo ucitava drugi");
			if (GameObject.Find("Komunikacija") != null)
			{
				GameObject.Find("Komunikacija").GetComponent<Komunikacija>().UcitajNoviNativeInterstitialAd2();
			}
		}
		if (!dijalog3Spreman)
		{
			UnityEngine.Debug.Log("nativeInterstitial ponovo ucitava treci");
			if (GameObject.Find("Komunikacija") != null)
			{
				GameObject.Find("Komunikacija").GetComponent<Komunikacija>().UcitajNoviNativeInterstitialAd3();
			}
		}
		// The shown event is logged only when a layout was picked; otherwise the object
		// deactivates itself, so an empty session ends at once.
		if (dijalogIzabran)
		{
			if (GameObject.Find("Komunikacija") != null)
			{
				GameObject.Find("Komunikacija").SendMessage("LogujFlurryDogadjaj", "prikazao_native_interstitial");
			}
		}
		else
		{
			base.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Volume is saved before muting so OnDisable can restore it, and ponovi is reset before
	/// UpaliDostupanDijalog, which may deactivate the object right away.
	/// </summary>
	private void OnEnable()
	{
		this.prethodniVolume = AudioListener.volume;
		AudioListener.volume = 0f;
		this.ponovi = true;
		if (GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").GetComponent<Komunikacija>().RazneFunkcije("TurnOffBanner");
		}
		NativeInterstitialController.TestirajImplementaciju();
		this.UpaliDostupanDijalog();
	}

	/// <summary>
	/// Fills layout 1 from the first set of static Komunikacija ad fields and shows dijalozi[0].
	/// The close buttons appear only after the 2.5 s UkljuciX Invoke. If the logo file is missing,
	/// the previous sprite stays.
	/// </summary>
	private void PodesiDijalog1()
	{
		this.prikazanDijalog = 1;
		if (GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").SendMessage("LogujFlurryDogadjaj", "IMPRESIJA_NATIVE_INTERSTITIAL_BEZ_SLIKE_1_5");
		}
		base.Invoke("UkljuciX", 2.5f);
		Komunikacija.Chartboost = true;
		this.titleTXT.text = Komunikacija.adtitleFaceInterstitial;
		this.callToActionTXT.text = Komunikacija.adCalltoActionFaceInterstitial;
		this.descriptionTXT.text = Komunikacija.adDescriptionInterstitial;
		string path = Komunikacija.putanjaDoLogoaInterstitial;
		if (File.Exists(path))
		{
			byte[] data = File.ReadAllBytes(path);
			// LoadImage resizes the texture to the decoded image, so the width and height read
			// below are the image's own.
			Texture2D texture2D = new Texture2D(2, 2, TextureFormat.ARGB32, false);
			texture2D.LoadImage(data);
			// The old sprite and its texture are destroyed before the replacement is assigned, so
			// textures do not pile up over repeated sessions.
			NativeInterstitialController.UnistiSliku(this.slikaNative);
			// The sprite covers the whole texture and has a centred pivot.
			this.slikaNative.sprite = Sprite.Create(texture2D, new Rect(0f, 0f, texture2D.width, texture2D.height), new Vector2(0.5f, 0.5f));
		}
		this.dijalozi[0].SetActive(true);
	}

	/// <summary>
	/// Same steps as PodesiDijalog1 for the second field set, plus a big image from
	/// putanjaDoBigImageInterstitial2, and shows dijalozi[1].
	/// </summary>
	private void PodesiDijalog2()
	{
		this.prikazanDijalog = 2;
		if (GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").SendMessage("LogujFlurryDogadjaj", "IMPRESIJA_NATIVE_INTERSTITIAL_FULLSCREEN_1_5");
		}
		base.Invoke("UkljuciX", 2.5f);
		Komunikacija.Chartboost = true;
		this.titleTXTd2.text = Komunikacija.adtitleFaceInterstitial2;
		this.callToActionTXTd2.text = Komunikacija.adCalltoActionFaceInterstitial2;
		this.descriptionTXTd2.text = Komunikacija.adDescriptionInterstitial2;
		string path = Komunikacija.putanjaDoLogoaInterstitial2;
		if (File.Exists(path))
		{
			byte[] data = File.ReadAllBytes(path);
			Texture2D texture2D = new Texture2D(2, 2, TextureFormat.ARGB32, false);
			texture2D.LoadImage(data);
			NativeInterstitialController.UnistiSliku(this.slikaNatived2);
			this.slikaNatived2.sprite = Sprite.Create(texture2D, new Rect(0f, 0f, texture2D.width, texture2D.height), new Vector2(0.5f, 0.5f));
		}
		string bigImagePath = Komunikacija.putanjaDoBigImageInterstitial2;
		if (File.Exists(bigImagePath))
		{
			byte[] bigImageData = File.ReadAllBytes(bigImagePath);
			Texture2D bigImageTexture = new Texture2D(2, 2, TextureFormat.ARGB32, false);
			bigImageTexture.LoadImage(bigImageData);
			NativeInterstitialController.UnistiSliku(this.slikaBigNatived2);
			this.slikaBigNatived2.sprite = Sprite.Create(bigImageTexture, new Rect(0f, 0f, bigImageTexture.width, bigImageTexture.height), new Vector2(0.5f, 0.5f));
		}
		this.dijalozi[1].SetActive(true);
	}

	/// <summary>
	/// Same steps as PodesiDijalog2 for the third field set, and shows dijalozi[2].
	/// </summary>
	private void PodesiDijalog3()
	{
		this.prikazanDijalog = 3;
		if (GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").SendMessage("LogujFlurryDogadjaj", "IMPRESIJA_NATIVE_INTERSTITIAL_SA_SLIKOM_1_5");
		}
		base.Invoke("UkljuciX", 2.5f);
		Komunikacija.Chartboost = true;
		this.titleTXTd3.text = Komunikacija.adtitleFaceInterstitial3;
		this.callToActionTXTd3.text = Komunikacija.adCalltoActionFaceInterstitial3;
		this.descriptionTXTd3.text = Komunikacija.adDescriptionInterstitial3;
		string path = Komunikacija.putanjaDoLogoaInterstitial3;
		if (File.Exists(path))
		{
			byte[] data = File.ReadAllBytes(path);
			Texture2D texture2D = new Texture2D(2, 2, TextureFormat.ARGB32, false);
			texture2D.LoadImage(data);
			NativeInterstitialController.UnistiSliku(this.slikaNatived3);
			this.slikaNatived3.sprite = Sprite.Create(texture2D, new Rect(0f, 0f, texture2D.width, texture2D.height), new Vector2(0.5f, 0.5f));
		}
		string bigImagePath = Komunikacija.putanjaDoBigImageInterstitial3;
		if (File.Exists(bigImagePath))
		{
			byte[] bigImageData = File.ReadAllBytes(bigImagePath);
			Texture2D bigImageTexture = new Texture2D(2, 2, TextureFormat.ARGB32, false);
			bigImageTexture.LoadImage(bigImageData);
			NativeInterstitialController.UnistiSliku(this.slikaBigNatived3);
			this.slikaBigNatived3.sprite = Sprite.Create(bigImageTexture, new Rect(0f, 0f, bigImageTexture.width, bigImageTexture.height), new Vector2(0.5f, 0.5f));
		}
		this.dijalozi[2].SetActive(true);
	}

	/// <summary>
	/// Destroys the texture before the sprite, because the texture is reached through the sprite.
	/// When the Image has no sprite, nothing happens.
	/// </summary>
	internal static void UnistiSliku(Image slika)
	{
		if (slika.sprite != null)
		{
			UnityEngine.Object.Destroy(slika.sprite.texture);
			UnityEngine.Object.Destroy(slika.sprite);
		}
	}

	/// <summary>
	/// Runs through Invoke 2.5 s after a layout is filled, and turns on all three close buttons at
	/// once.
	/// </summary>
	private void UkljuciX()
	{
		this.closeDugme.SetActive(true);
		this.closeDugmed2.SetActive(true);
		this.closeDugmed3.SetActive(true);
	}

	private void UgasiDijaloge()
	{
		this.dijalozi[0].SetActive(false);
		this.dijalozi[1].SetActive(false);
		this.dijalozi[2].SetActive(false);
	}

	/// <summary>
	/// Restores the saved volume. If the ad was not clicked, it clears the shown slot's
	/// imaVelikuSliku flag and requests a new ad for that slot. Then it hides every layout and
	/// close button and clears Komunikacija.Chartboost.
	/// </summary>
	private void OnDisable()
	{
		AudioListener.volume = this.prethodniVolume;
		if (this.ponovi)
		{
			if (this.prikazanDijalog == 1)
			{
				Komunikacija.imaVelikuSlikuNativeIntersititial = false;
				if (GameObject.Find("Komunikacija") != null)
				{
					GameObject.Find("Komunikacija").GetComponent<Komunikacija>().UcitajNoviNativeInterstitialAd();
				}
			}
			else if (this.prikazanDijalog == 2)
			{
				Komunikacija.imaVelikuSlikuNativeIntersititial2 = false;
				if (GameObject.Find("Komunikacija") != null)
				{
					GameObject.Find("Komunikacija").GetComponent<Komunikacija>().UcitajNoviNativeInterstitialAd2();
				}
			}
			else if (this.prikazanDijalog == 3)
			{
				Komunikacija.imaVelikuSlikuNativeIntersititial3 = false;
				if (GameObject.Find("Komunikacija") != null)
				{
					GameObject.Find("Komunikacija").GetComponent<Komunikacija>().UcitajNoviNativeInterstitialAd3();
				}
			}
		}
		this.UgasiDijaloge();
		// Cancelling here stops an UkljuciX call queued in this session from turning on the
		// buttons after closing within 2.5 s.
		base.CancelInvoke("UkljuciX");
		this.closeDugme.SetActive(false);
		this.closeDugmed2.SetActive(false);
		this.closeDugmed3.SetActive(false);
		Komunikacija.Chartboost = false;
	}

	/// <summary>
	/// The press animation starts on mouse down and is released on mouse up whether or not the
	/// click counted.
	/// </summary>
	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			this.rez2dKamera = this.RaycastFunct2DCamera(Input.mousePosition);
			this.AnimacijaDugmeta(this.rez2dKamera, 0);
		}
		else if (Input.GetMouseButtonUp(0))
		{
			string pusteniObjekat = this.RaycastFunct2DCamera(Input.mousePosition);
			// Two misses both give an empty string, so they match; KlikNa2DObjekat then does
			// nothing with that name.
			if (this.rez2dKamera == pusteniObjekat)
			{
				this.KlikNa2DObjekat(pusteniObjekat);
			}
			this.AnimacijaDugmeta(this.rez2dKamera, 1);
		}
	}

	/// <summary>
	/// Acts on the hit object's name; names that match no branch, including the empty name, do
	/// nothing.
	/// </summary>
	private void KlikNa2DObjekat(string imeObjekta)
	{
		UnityEngine.Debug.Log("KlikNa2DObjekat native ad: " + imeObjekta);
		if (imeObjekta == "xDugmeNativeInterstitial")
		{
			UnityEngine.Debug.Log("zatvara native ad");
			base.gameObject.SetActive(false);
		}
		else if (imeObjekta == "NativeInterstitialDugme")
		{
			this.OtvoriNativeAd();
		}
		else if (imeObjekta == "NativeInterstitialDugme2")
		{
			this.OtvoriNativeAd2();
		}
		else if (imeObjekta == "NativeInterstitialDugme3")
		{
			this.OtvoriNativeAd3();
		}
		else if (imeObjekta == "adchoicesDugme")
		{
			UnityEngine.Debug.Log("otvara adchoices");
			Application.OpenURL(Komunikacija.adAdChoiceUrlInterstitial);
		}
	}

	/// <summary>
	/// Public close path. Deactivating runs OnDisable with ponovi still true, so the shown slot
	/// gets a reload.
	/// </summary>
	public void ZatvoriSve()
	{
		UnityEngine.Debug.Log("zatvara native ad");
		base.gameObject.SetActive(false);
	}

	/// <summary>
	/// Opens the same adchoices link as the raycast path, but leaves the dialog open.
	/// </summary>
	public void KlikNaAdchoice()
	{
		UnityEngine.Debug.Log("otvara adchoices3");
		Application.OpenURL(Komunikacija.adAdChoiceUrlInterstitial);
	}

	/// <summary>
	/// Clears ponovi before deactivating so OnDisable skips the reload, logs two events, asks
	/// Komunikacija to open the ad, and then closes the dialog.
	/// </summary>
	public void OtvoriNativeAd()
	{
		UnityEngine.Debug.Log("OtvoriNativeAd");
		this.ponovi = false;
		if (GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").SendMessage("LogujFlurryDogadjaj", "otvorio_native_interstitial");
		}
		if (GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").SendMessage("LogujFlurryDogadjaj", "KLIK_NATIVE_INTERSTITIAL_BEZ_SLIKE_1_5");
		}
		if (GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").GetComponent<Komunikacija>().OtvoriNativeInterstitialAd();
		}
		UnityEngine.Debug.Log("klik na native ad");
		base.gameObject.SetActive(false);
	}

	/// <summary>
	/// Same as OtvoriNativeAd, with the second slot's event name and open call.
	/// </summary>
	public void OtvoriNativeAd2()
	{
		UnityEngine.Debug.Log("OtvoriNativeAd2");
		this.ponovi = false;
		if (GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").SendMessage("LogujFlurryDogadjaj", "otvorio_native_interstitial");
		}
		if (GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").SendMessage("LogujFlurryDogadjaj", "KLIK_NATIVE_INTERSTITIAL_FULLSCREEN_1_5");
		}
		if (GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").GetComponent<Komunikacija>().OtvoriNativeInterstitialAd2();
		}
		UnityEngine.Debug.Log("klik na native ad2");
		base.gameObject.SetActive(false);
	}

	/// <summary>
	/// Same as OtvoriNativeAd, with the third slot's event name and open call.
	/// </summary>
	public void OtvoriNativeAd3()
	{
		UnityEngine.Debug.Log("OtvoriNativeAd3");
		this.ponovi = false;
		if (GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").SendMessage("LogujFlurryDogadjaj", "otvorio_native_interstitial");
		}
		if (GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").SendMessage("LogujFlurryDogadjaj", "KLIK_NATIVE_INTERSTITIAL_SA_SLIKOM_1_5");
		}
		if (GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").GetComponent<Komunikacija>().OtvoriNativeInterstitialAd3();
		}
		UnityEngine.Debug.Log("klik na native ad3");
		base.gameObject.SetActive(false);
	}

	/// <summary>
	/// When on is 0, it remembers the name and sets dugmePritisnuto on that object's Animator. Any
	/// other value clears the flag on the remembered object, not on the argument. GameObject.Find
	/// only sees active objects, so an object deactivated between press and release keeps its flag.
	/// </summary>
	private void AnimacijaDugmeta(string imeObjekta, int on)
	{
		if (on == 0)
		{
			this.pritisnutiObjekat = imeObjekta;
			if (GameObject.Find(this.pritisnutiObjekat) != null && GameObject.Find(this.pritisnutiObjekat).GetComponent<Animator>() != null)
			{
				GameObject.Find(this.pritisnutiObjekat).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
			}
		}
		else if (GameObject.Find(this.pritisnutiObjekat) != null && GameObject.Find(this.pritisnutiObjekat).GetComponent<Animator>() != null)
		{
			GameObject.Find(this.pritisnutiObjekat).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
		}
	}

	/// <summary>
	/// Casts a ray from HudCamera through the screen point, out to 30 units, and returns the hit
	/// transform's name or an empty string. Physics.Raycast hits only 3D colliders, so the
	/// clickable buttons need them.
	/// </summary>
	private string RaycastFunct2DCamera(Vector3 tach)
	{
		RaycastHit raycastHit;
		Ray ray = this.HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out raycastHit, 30f))
		{
			return raycastHit.transform.name;
		}
		return string.Empty;
	}
}
