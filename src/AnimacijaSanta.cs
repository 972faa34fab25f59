using UnityEngine;

public class AnimacijaSanta : MonoBehaviour
{
	public KutijaKontrola kutija;

	public AnimacijaSanta()
	{
	}

	/// <summary>
	/// Forwards an animation event so the gift box restarts its fall-then-idle cycle.
	/// </summary>
	public void PaoPoklon()
	{
		kutija.PoklonPaoNaZemlju();
	}
}
