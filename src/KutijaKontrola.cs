/*
 * Runs a box Animator through a timed loop on the BrojAnimacijeKutija integer: 1 for 1.33 s, then
 * 0 for 2 s, then a random 2, 3 or 4 (Random.Range excludes 5) for 1.33 s, then back to 0.
 * Enabling restarts the loop, a click plays 5 first, and disabling cancels all pending Invokes.
 */
using System;
using UnityEngine;

public class KutijaKontrola : MonoBehaviour
{
	private void OnEnable()
	{
		this.PoklonPaoNaZemlju();
	}

	private void OnDisable()
	{
		base.CancelInvoke();
	}

	public void PoklonPaoNaZemlju()
	{
		// Cancelling first keeps only one Invoke chain running when this is called mid-cycle.
		base.CancelInvoke();
		base.GetComponent<Animator>().SetInteger("BrojAnimacijeKutija", 1);
		base.Invoke("VratiSeUIdle", 1.33f);
	}

	public void VratiSeUIdle()
	{
		base.GetComponent<Animator>().SetInteger("BrojAnimacijeKutija", 0);
		base.Invoke("Shake", 2f);
	}

	public void Shake()
	{
		base.GetComponent<Animator>().SetInteger("BrojAnimacijeKutija", UnityEngine.Random.Range(2, 5));
		base.Invoke("VratiSeUIdle", 1.33f);
	}

	public void KliknuoNaKutiju()
	{
		base.GetComponent<Animator>().SetInteger("BrojAnimacijeKutija", 5);
		base.CancelInvoke();
		base.Invoke("VratiSeUIdle", 1.33f);
	}
}
