/*
 * Exposes two corner Transforms and a HUD camera as fields to set in the Inspector.
 */
using System.Collections;
using UnityEngine;

public class PosaljiPoziciju : MonoBehaviour
{
	public Transform tackaLevoDole;

	public Transform tackaGoreDesno;

	public Camera hudKamera;

	private void OnEnable()
	{
	}

	private void OnDisable()
	{
	}

	private IEnumerator PodesiPoz()
	{
		yield return new WaitForSeconds(0.05f);
	}
}
