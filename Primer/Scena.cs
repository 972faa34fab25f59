using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scena
{
	public static readonly List<GameObject> Objekti = new List<GameObject>();

	public static GameObject Nadji(string ime) => Scena.Objekti.FirstOrDefault(o => o.name == ime) ?? throw new ArgumentException("nema objekta " + ime);

	private static GameObject Napravi(string ime, GameObject roditelj, float x = 0f, float y = 0f)
	{
		GameObject objekat = new GameObject(ime);
		objekat.transform.parent = roditelj?.transform;
		objekat.transform.localPosition = new Vector3(x, y, 0f);
		Scena.Objekti.Add(objekat);
		return objekat;
	}

	public static void Napravi()
	{
		Svet.Resetuj();
		Scena.Objekti.Clear();
		GameObject kutija = Scena.Napravi("Kutija", null);
		kutija.AddComponent<Animator>();
		Scena.Napravi("Santa", null).AddComponent<AnimacijaSanta>().kutija = kutija.AddComponent<KutijaKontrola>();
	}
}
