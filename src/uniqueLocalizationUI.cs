/*
 * Localizes UI Text objects from per-language XML files loaded from Resources under
 * Lokalizacija/Interfejs/. ChangeLanguage stores the choice in PlayerPrefs and loads that
 * language's file. It reads each child node's inner text, and its first attribute as a scale, then
 * writes the text, the font and a scaled localScale to every configured entry by its xmlIndex.
 * Start and OnEnable reapply the stored language, which defaults to Engleski.
 */
using System;
using System.Globalization;
using System.Xml;
using ArabicSupport;
using Malee;
using UnityEngine;
using UnityEngine.UI;

public class uniqueLocalizationUI : MonoBehaviour
{
	/// <summary>
	/// One localized Text. xmlIndex selects its XML child node, and basicScale is multiplied by
	/// that node's scale.
	/// </summary>
	[Serializable]
	public class Texts
	{
		public string description = string.Empty;

		public Transform textTransform;

		public int xmlIndex;

		[HideInInspector]
		public float textScale = 1f;

		[HideInInspector]
		public Vector3 basicScale = new Vector3(1f, 1f, 1f);

		[HideInInspector]
		public Vector3 basicPos = new Vector3(0f, 0f, 0f);
	}

	[Serializable]
	public class TextElementList : ReorderableArray<uniqueLocalizationUI.Texts>
	{
	}

	/// <summary>
	/// ChangeLanguageByIndex maps indexes here to file names. Index 6 is Arapski and index 14 is
	/// Tajlandski, the two names ChangeLanguage handles specially.
	/// </summary>
	private string[] languages = new string[]
	{
		"Engleski",
		"Francuski",
		"Spanski",
		"Ruski",
		"Portugalski",
		"Nemacki",
		"Arapski",
		"Holandski",
		"Turski",
		"Danski",
		"Italijanski",
		"Vijetnamski",
		"Malezijski",
		"Indonezanski",
		"Tajlandski",
		"Poljski",
		"Srpski",
		"Hrvatski",
		"Kineski",
		"Norveski",
		"Svedski",
		"Japanski",
		"Ceski",
		"Koreanski",
		"Madjarski",
		"Rumunski"
	};

	private static string pathToLocalizationFile = "Lokalizacija/Interfejs/";

	private static string pathToLocalizationFileItems = "Lokalizacija/ImenaItema/";

	private static string pathToLocalizationFileSubscription = "Lokalizacija/Subscription/";

	private static string pathToLocalizationFileNotifications = "Lokalizacija/Notifikacije/";

	private int counter;

	private bool basicPosAndScalesSet;

	public Font StandardFont;

	public Font thaiFont;

	public Material StandardFontMat;

	public Material ThaiMat;

	[Reorderable]
	public uniqueLocalizationUI.TextElementList texts;

	private void Start()
	{
		this.RefreshLanguage();
	}

	private void OnEnable()
	{
		this.RefreshLanguage();
	}

	public void RefreshLanguage()
	{
		UnityEngine.Debug.Log("zapamceni jezik je : " + PlayerPrefs.GetString("language", "Engleski"));
		this.ChangeLanguage(PlayerPrefs.GetString("language", "Engleski"));
	}

	/// <summary>
	/// The index is saved to PlayerPrefs before the lookup, so an out-of-range index is stored and
	/// then throws.
	/// </summary>
	public void ChangeLanguageByIndex(int index)
	{
		PlayerPrefs.SetInt("setovan_indeks_jezik_a", index);
		this.ChangeLanguage(this.languages[index]);
	}

	/// <summary>
	/// Loads and parses the stored language's file again on each call, and returns the scale
	/// attribute of the node at index. Parsing uses the invariant culture, so a dot is the decimal
	/// separator.
	/// </summary>
	public float VratiVelicinu(int index)
	{
		string jezik = PlayerPrefs.GetString("language", "Engleski");
		TextAsset textAsset = (TextAsset)Resources.Load(uniqueLocalizationUI.pathToLocalizationFile + jezik);
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.XmlResolver = null;
		xmlDocument.LoadXml(textAsset.ToString());
		XmlNode firstChild = xmlDocument.FirstChild;
		return float.Parse(firstChild.ChildNodes[index].Attributes[0].Value, CultureInfo.InvariantCulture);
	}

	public void ChangeLanguage(string language)
	{
		UnityEngine.Debug.Log("Jezik je : " + language);
		PlayerPrefs.SetString("language", language);
		PlayerPrefs.SetString("jezik", language);
		// Outside scene index 1, a first child that carries xmlParserSubscribe is told to switch
		// language as well.
		if (Application.loadedLevel != 1 && base.transform.childCount > 0 && base.transform.GetChild(0).GetComponent<xmlParserSubscribe>() != null)
		{
			base.transform.GetChild(0).GetComponent<xmlParserSubscribe>().PromeniJezikSubscribe();
		}
		TextAsset textAsset = (TextAsset)Resources.Load(uniqueLocalizationUI.pathToLocalizationFile + language);
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.XmlResolver = null;
		xmlDocument.LoadXml(textAsset.ToString());
		XmlNode firstChild = xmlDocument.FirstChild;
		// Both arrays are sized from the node count, so the file needs at least 112 nodes for the
		// loop below, and every xmlIndex must fall inside that count.
		string[] tekstovi = new string[xmlDocument.FirstChild.ChildNodes.Count];
		float[] velicine = new float[xmlDocument.FirstChild.ChildNodes.Count];
		for (int i = 0; i < this.texts.Length; i++)
		{
			if (this.texts[i].textTransform != null)
			{
				this.texts[i].basicPos = this.texts[i].textTransform.localPosition;
			}
		}
		// Scales are captured only on the first call because localScale is overwritten below with
		// the scaled value. Re-reading it would compound the scales: a basic scale of 1 with a 0.8
		// node stays 0.8 on every call, instead of becoming 0.64.
		if (!this.basicPosAndScalesSet)
		{
			for (int i = 0; i < this.texts.Length; i++)
			{
				if (this.texts[i].textTransform != null)
				{
					this.texts[i].basicScale = this.texts[i].textTransform.localScale;
				}
			}
			this.basicPosAndScalesSet = true;
		}
		for (int j = 0; j < tekstovi.Length; j++)
		{
			tekstovi[j] = firstChild.ChildNodes[j].InnerText;
			velicine[j] = float.Parse(firstChild.ChildNodes[j].Attributes[0].Value, CultureInfo.InvariantCulture);
		}
		// Newlines in entries 104 to 111 are replaced with spaces, so those texts become single
		// lines.
		for (int j = 104; j < 112; j++)
		{
			tekstovi[j] = tekstovi[j].Replace("\n", " ");
		}
		for (int i = 0; i < this.texts.Length; i++)
		{
			if (this.texts[i].textTransform != null)
			{
				// Only Tajlandski gets thaiFont; every other language sets StandardFont, so
				// switching away from Thai restores it.
				if (language == "Tajlandski")
				{
					this.texts[i].textTransform.GetComponent<Text>().font = this.thaiFont;
				}
				else
				{
					this.texts[i].textTransform.GetComponent<Text>().font = this.StandardFont;
				}
				this.texts[i].textTransform.GetComponent<Text>().text = tekstovi[this.texts[i].xmlIndex];
				this.texts[i].textScale = velicine[this.texts[i].xmlIndex];
				this.texts[i].textTransform.localScale = new Vector3(this.texts[i].basicScale.x * this.texts[i].textScale, this.texts[i].basicScale.y * this.texts[i].textScale, this.texts[i].basicScale.z * this.texts[i].textScale);
				// For Arapski, the text already assigned is passed through ArabicFixer.Fix after
				// scaling.
				if (language == "Arapski")
				{
					this.texts[i].textTransform.GetComponent<Text>().text = ArabicFixer.Fix(this.texts[i].textTransform.GetComponent<Text>().text);
				}
			}
		}
	}
}
