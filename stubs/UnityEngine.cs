// Stand-in for the Unity engine: only the members that src/, the start and the tests use.
// Svet (the frame loop and the world's reset), Input.Pritisni/Pusti and Animator.Parametri are the stand-in's own.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Empty in this stub: the object remains in the scene and in every list, whereas Unity
		/// destroys it.
		/// </summary>
		public static void Destroy(Object obj)
		{
		}
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class GameObject : Object
	{
		private readonly List<Component> komponente = new List<Component>();

		private bool aktivan = true;

		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			Svet.objekti.Add(this);
		}

		public bool activeSelf => this.aktivan;

		public bool activeInHierarchy => this.aktivan && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Sends OnEnable at once to a new behaviour on an active object but never calls Awake,
		/// which Unity calls when the component is added.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T komponenta = new T { name = this.name, gameObject = this };
			this.komponente.Add(komponenta);
			(komponenta as MonoBehaviour)?.Osvezi();
			return komponenta;
		}

		public T GetComponent<T>() where T : class => this.komponente.OfType<T>().FirstOrDefault();

		internal IEnumerable<MonoBehaviour> Ponasanja(bool saDecom) => this.komponente.OfType<MonoBehaviour>().Concat(saDecom ? this.transform.deca.SelectMany(d => d.gameObject.Ponasanja(true)) : Enumerable.Empty<MonoBehaviour>()).ToList();

		public void SetActive(bool value)
		{
			this.aktivan = value;
			foreach (MonoBehaviour ponasanje in this.Ponasanja(true))
			{
				ponasanje.Osvezi();
			}
		}

		public static GameObject Find(string name) => Svet.objekti.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public void SendMessage(string methodName, object value)
		{
			bool primljeno = false;
			foreach (MonoBehaviour ponasanje in this.Ponasanja(false))
			{
				primljeno |= ponasanje.Pozovi(methodName, value);
			}
			if (!primljeno)
			{
				Console.WriteLine("SendMessage " + methodName + " has no receiver on " + this.name);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => this.gameObject.transform;

		public T GetComponent<T>() where T : class => this.gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		private Transform roditelj;

		internal readonly List<Transform> deca = new List<Transform>();

		public Vector3 localPosition;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Transform parent
		{
			get => this.roditelj;
			set
			{
				this.roditelj?.deca.Remove(this);
				this.roditelj = value;
				value?.deca.Add(this);
			}
		}

		public int childCount => this.deca.Count;

		public Transform GetChild(int index) => this.deca[index];

		/// <summary>
		/// Only sums local positions up the parent chain, unlike Unity, which also applies each
		/// parent's rotation and scale.
		/// </summary>
		public Vector3 position => this.roditelj == null ? this.localPosition : this.roditelj.position + this.localPosition;
	}

	public class MonoBehaviour : Component
	{
		internal bool zapocet;

		internal bool Ukljucen { get; private set; }

		internal void Osvezi()
		{
			if (this.Ukljucen != this.gameObject.activeInHierarchy)
			{
				this.Ukljucen = !this.Ukljucen;
				this.Pozovi(this.Ukljucen ? "OnEnable" : "OnDisable", null);
			}
		}

		internal bool Pozovi(string metod, object vrednost)
		{
			MethodInfo info = this.GetType().GetMethod(metod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			info?.Invoke(this, info.GetParameters().Length == 0 ? null : new[] { vrednost });
			return info != null;
		}

		public void Invoke(string methodName, float time) => Svet.pozivi.Add((this, methodName, Svet.Vreme + (decimal)time));

		public void CancelInvoke() => Svet.pozivi.RemoveAll(p => p.Item1 == this);

		public void CancelInvoke(string methodName) => Svet.pozivi.RemoveAll(p => p.Item1 == this && p.Item2 == methodName);
	}

	public static class Svet
	{
		private const decimal Korak = 0.01m;

		internal static readonly List<GameObject> objekti = new List<GameObject>();

		internal static readonly List<(MonoBehaviour, string, decimal)> pozivi = new List<(MonoBehaviour, string, decimal)>();

		public static decimal Vreme { get; private set; }

		public static void Resetuj()
		{
			Svet.objekti.Clear();
			Svet.pozivi.Clear();
			Svet.Vreme = 0m;
			PlayerPrefs.vrednosti.Clear();
			AudioListener.volume = 1f;
			Random.generator = new System.Random(7);
		}

		public static void Frejm()
		{
			Svet.Vreme += Svet.Korak;
			(MonoBehaviour, string, decimal) poziv;
			while ((poziv = Svet.pozivi.Where(p => p.Item3 <= Svet.Vreme).OrderBy(p => p.Item3).FirstOrDefault()).Item1 != null)
			{
				Svet.pozivi.Remove(poziv);
				poziv.Item1.Pozovi(poziv.Item2, null);
			}
			List<MonoBehaviour> ponasanja = Svet.objekti.SelectMany(o => o.Ponasanja(false)).Where(p => p.Ukljucen).ToList();
			foreach (MonoBehaviour ponasanje in ponasanja.Where(p => !p.zapocet))
			{
				ponasanje.zapocet = true;
				ponasanje.Pozovi("Start", null);
			}
			foreach (MonoBehaviour ponasanje in ponasanja.Where(p => p.Ukljucen))
			{
				ponasanje.Pozovi("Update", null);
			}
			Input.dole = Input.gore = false;
		}

		public static void Cekaj(decimal sekunde)
		{
			for (decimal kraj = Svet.Vreme + sekunde; Svet.Vreme < kraj;)
			{
				Svet.Frejm();
			}
		}
	}

	public class Animator : Component
	{
		private readonly Dictionary<string, object> parametri = new Dictionary<string, object>();

		public IReadOnlyDictionary<string, object> Parametri => this.parametri;

		private void Postavi(string ime, object vrednost)
		{
			this.parametri[ime] = vrednost;
			Console.WriteLine($"[{Svet.Vreme:0.00}] {this.name}.{ime} = {vrednost}");
		}

		public void SetInteger(string name, int value) => this.Postavi(name, value);

		public void SetBool(string name, bool value) => this.Postavi(name, value);

		public int GetInteger(string name) => this.parametri.TryGetValue(name, out object v) ? (int)v : 0;

		public bool GetBool(string name) => this.parametri.TryGetValue(name, out object v) && (bool)v;
	}

	public static class Random
	{
		internal static System.Random generator = new System.Random(7);

		public static int Range(int min, int max) => Random.generator.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}
}
