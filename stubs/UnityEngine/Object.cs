// Engine stand-in (not Unity): objects, game objects and components as src/ uses them, on the small
// frame loop in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string nazwa;
		internal bool destroyed;
		public virtual string name { get { return nazwa; } set { nazwa = value; } }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return this == o as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Gives the name alone here; Unity adds the type in brackets, as in "Cube
		/// (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() { return name; }

		internal Object Kopia() { return (Object)MemberwiseClone(); }

		public static Object Instantiate(Object original) { return Host.Klonuj(original, null, Quaternion.identity); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Host.Klonuj(original, position, rotation); }
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) { if (obj != null) Host.doZniszczenia.Add(obj); }
		/// <summary>Components of the type on active objects of the scene.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> lista = new List<Object>();
			foreach (GameObject go in Host.scena.ToArray())
				if (go.activeInHierarchy) lista.AddRange(go.komponenty.FindAll(k => type.IsInstanceOfType(k)));
			return lista.ToArray();
		}
	}

	public class GameObject : Object
	{
		internal List<Component> komponenty = new List<Component>();
		internal bool wlaczony = true, wScenie;
		public int layer;
		/// <summary>
		/// Any string is taken as a tag here, while Unity throws when a tag that is not defined in
		/// the project is set.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool wScenie)
		{
			this.name = name;
			transform = new Transform();
			Dolacz(transform);
			if (wScenie) Host.DoSceny(this);
		}

		public bool activeSelf { get { return wlaczony; } }
		public bool activeInHierarchy
		{
			get { return wlaczony && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			bool przed = activeInHierarchy;
			wlaczony = value;
			if (!przed && activeInHierarchy) Host.Obudz(this);
			if (przed && !activeInHierarchy) Host.ZatrzymajKorutyny(this);
		}
		public void SetActiveRecursively(bool value)
		{
			foreach (Transform t in transform.dzieci.ToArray()) t.gameObject.SetActiveRecursively(value);
			SetActive(value);
		}

		internal void Dolacz(Component k)
		{
			k.gameObject = this;
			komponenty.Add(k);
		}
		public Component AddComponent(Type type)
		{
			Component k = (Component)Activator.CreateInstance(type);
			Dolacz(k);
			if (wScenie && activeInHierarchy) Host.Obudz(k);
			return k;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (Component k in komponenty) if (!k.destroyed && type.IsInstanceOfType(k)) return k;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		/// <summary>
		/// Calls the named method on every component of an active object, with the value for a method
		/// that takes one; a method that returns IEnumerator runs as a coroutine.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy) return;
			bool odebrane = false;
			foreach (Component k in komponenty.ToArray())
			{
				MethodInfo m = Host.Metoda(k.GetType(), methodName, value);
				if (m == null) continue;
				odebrane = true;
				object[] args = m.GetParameters().Length == 0 ? new object[0] : new object[] { value };
				Host.Wywolaj(k, m, args);
			}
			if (!odebrane) Host.Blad(new MissingMethodException("SendMessage " + methodName + " has no receiver on " + name));
		}

		/// <summary>The first active object of the scene with that name.</summary>
		public static GameObject Find(string name)
		{
			// Matches the whole name only here; Unity's Find also takes a path with '/' to look
			// below a parent.
			return Host.scena.Find(go => go.name == name && go.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Collider collider { get { return gameObject.collider; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here, so setting it calls nothing, whereas in Unity switching it runs
		/// OnEnable or OnDisable on the script.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool obudzony, wystartowany;

		/// <summary>Runs at once up to the first yield; stops when the object is switched off or destroyed.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) { return Host.Korutyna(this, routine); }
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return Host.Korutyna(this, routine); }
		public static void print(object message) { Debug.Log(message); }
	}
}
