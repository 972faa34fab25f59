/*
 * Runs a text-command driver over the scene that Scena builds: Main builds the scene once, then
 * reads lines from standard input until it ends and passes each to Izvrsi. Izvrsi splits the line
 * on spaces and dispatches on the first word: it can advance simulated time, press and release the
 * mouse over named objects, toggle objects, send messages to their components, or print the
 * visible state. Any exception stops only the current line. Main prints the error and reads on, so
 * one bad command does not end a session.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Scena.Napravi();
		for (string linija; (linija = Console.ReadLine()) != null;)
		{
			try
			{
				Program.Izvrsi(linija);
			}
			catch (Exception e)
			{
				// SendMessage reaches components through reflection, and reflection wraps their
				// exceptions in TargetInvocationException, so the inner message is printed when
				// there is one.
				Console.WriteLine("greska: " + (e.InnerException ?? e).Message);
			}
		}
	}

	/// <summary>
	/// Looks up an active object by name, so hidden objects cannot be clicked. It keeps only x and
	/// y, with z at 0, so the point is used like a screen position.
	/// </summary>
	private static Vector3 Tacka(string ime)
	{
		Vector3 p = (GameObject.Find(ime) ?? throw new ArgumentException("nema aktivnog objekta " + ime)).transform.position;
		return new Vector3(p.x, p.y, 0f);
	}

	public static void Izvrsi(string linija)
	{
		string[] reci = linija.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (reci.FirstOrDefault())
		{
			case null:
				break;
			case "wait":
				// The number is parsed with the invariant culture, so "1.3" means 1.3 seconds
				// whatever the machine's locale.
				Svet.Cekaj(decimal.Parse(reci[1], CultureInfo.InvariantCulture));
				break;
			// "click A" presses and releases on A; "click A B" presses on A and releases on B.
			// Each step gets its own frame so components see the press and the release separately.
			case "click":
				Input.Pritisni(Program.Tacka(reci[1]));
				Svet.Frejm();
				Input.Pusti(Program.Tacka(reci[reci.Length - 1]));
				Svet.Frejm();
				break;
			case "enable":
			case "disable":
				// Scena.Nadji also finds inactive objects, which GameObject.Find would not, so a
				// hidden object can be enabled again.
				Scena.Nadji(reci[1]).SetActive(reci[0] == "enable");
				break;
			case "send":
				// The fourth word becomes an int if it parses, otherwise a string, and null if it
				// is absent. For example, "ChangeLanguageByIndex 14" passes 14, and "PaoPoklon"
				// with no fourth word passes null.
				object vrednost = reci.Length < 4 ? null : int.TryParse(reci[3], out int broj) ? broj : reci[3];
				Scena.Nadji(reci[1]).SendMessage(reci[2], vrednost);
				break;
			case "show":
				Program.Prikazi();
				break;
			default:
				Console.WriteLine("nepoznata komanda: " + linija);
				break;
		}
	}

	/// <summary>
	/// Walks Scena's objects in creation order, skipping those inactive in the hierarchy, and
	/// prints their text (newlines escaped), sprite size and animator parameters, then the global
	/// volume.
	/// </summary>
	private static void Prikazi()
	{
		foreach (GameObject o in Scena.Objekti.Where(o => o.activeInHierarchy))
		{
			Text tekst = o.GetComponent<Text>();
			if (tekst != null)
			{
				Console.WriteLine($"{o.name}: \"{tekst.text?.Replace("\n", "\\n")}\" font {tekst.font?.name} scale {o.transform.localScale}");
			}
			Sprite sprite = o.GetComponent<Image>()?.sprite;
			if (sprite != null)
			{
				Console.WriteLine($"{o.name}: sprite {sprite.texture.width}x{sprite.texture.height}");
			}
			Animator animator = o.GetComponent<Animator>();
			if (animator != null && animator.Parametri.Count > 0)
			{
				Console.WriteLine(o.name + ": " + string.Join(", ", animator.Parametri.Select(p => p.Key + " = " + p.Value)));
			}
		}
		Console.WriteLine("volume " + AudioListener.volume.ToString(CultureInfo.InvariantCulture));
	}
}
