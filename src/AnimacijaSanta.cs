/*
 * Relays PaoPoklon to kutija.PoklonPaoNaZemlju, restarting that box's timed animation loop.
 */
using UnityEngine;

public class AnimacijaSanta : MonoBehaviour
{
	public KutijaKontrola kutija;

	public void PaoPoklon()
	{
		kutija.PoklonPaoNaZemlju();
	}
}
