/*
 * Checks the timeline of the box animation parameter across idle time, a fallen gift, a click and
 * a disable/enable cycle. Parallel test runs are turned off for the assembly because the scene,
 * the engine world, PlayerPrefs and the console are all static and shared.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class KutijaTest
{
	/// <summary>
	/// A parameter that has never been set reads as 0.
	/// </summary>
	private static int Klip() => Scena.Nadji("Kutija").GetComponent<UnityEngine.Animator>().GetInteger("BrojAnimacijeKutija");

	/// <summary>
	/// Advances simulated time by the given seconds through the command driver, then reads the clip
	/// number.
	/// </summary>
	private static int Posle(string sekunde)
	{
		Program.Izvrsi("wait " + sekunde);
		return KutijaTest.Klip();
	}

	[Fact]
	public void PetljaKlikIPadPoklonaOstavljajuJedanLanac()
	{
		Scena.Napravi();
		Assert.Equal(1, KutijaTest.Posle("1.3"));
		Assert.Equal(0, KutijaTest.Posle("0.1"));
		Program.Izvrsi("send Santa PaoPoklon");
		Assert.Equal(1, KutijaTest.Posle("1.3"));
		Assert.Equal(0, KutijaTest.Posle("1.3"));
		Assert.InRange(KutijaTest.Posle("1"), 2, 4);
		Assert.Equal(0, KutijaTest.Posle("1.1"));
		Program.Izvrsi("send Kutija KliknuoNaKutiju");
		Assert.Equal(5, KutijaTest.Posle("1.3"));
		Assert.Equal(0, KutijaTest.Posle("0.1"));
		Assert.Equal(0, KutijaTest.Posle("1.9"));
		int shake = KutijaTest.Posle("0.1");
		Assert.InRange(shake, 2, 4);
		Program.Izvrsi("disable Kutija");
		// While the box is disabled its value does not change for 3 seconds.
		Assert.Equal(shake, KutijaTest.Posle("3"));
		Program.Izvrsi("enable Kutija");
		// Enabling sets clip 1 at once, with no wait.
		Assert.Equal(1, KutijaTest.Klip());
	}
}
