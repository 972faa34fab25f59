using System.Xml;
using ArabicSupport;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads the subscription strings for the language stored in PlayerPrefs, falling back to Engleski.
/// It writes them into tekstovi in order, shaping them for Arabic.
/// </summary>
public class xmlParserSubscribe : MonoBehaviour
{
	public Text[] tekstovi;

	public void PromeniJezikSubscribe()
	{
		string jezik = PlayerPrefs.GetString("language", "Engleski");
		TextAsset textAsset = (TextAsset)Resources.Load("Lokalizacija/Subscription/" + jezik);
		XmlDocument xmlDocument = new XmlDocument();
		// With no resolver, no external DTD or entity is fetched while parsing.
		xmlDocument.XmlResolver = null;
		xmlDocument.LoadXml(textAsset.ToString());
		for (int i = 0; i < this.tekstovi.Length; i++)
		{
			// Text i takes the inner text of child i of the document's first node, so the order of
			// tekstovi must match the XML.
			string tekst = xmlDocument.FirstChild.ChildNodes[i].InnerText;
			this.tekstovi[i].text = jezik == "Arapski" ? ArabicFixer.Fix(tekst) : tekst;
		}
	}
}
