/*
 * Calls miniEkran.PodesiNativePodatke every time this component becomes enabled.
 */
using UnityEngine;

public class NativePoljeMini : MonoBehaviour
{
	public MiniGamesEkran miniEkran;

	private void OnEnable()
	{
		this.miniEkran.PodesiNativePodatke();
	}
}
