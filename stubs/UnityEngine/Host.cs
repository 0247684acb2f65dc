// Engine stand-in (not Unity): the host's small frame loop. It calls Awake, Start, FixedUpdate, Update
// and LateUpdate by name, resumes coroutines, moves rigidbodies, clones objects for Instantiate and
// destroys them at the end of the frame. An exception in a call is logged and kept in Errors, and the
// frame goes on, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, unscaledDeltaTime, time;
		public static float timeScale = 1;
		public static int frameCount;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float sekundy;
		public WaitForSeconds(float seconds) { sekundy = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour wlasciciel;
		internal IEnumerator przebieg;
		internal float doCzasu;
		internal int odKlatki;
		internal Coroutine czekaNa;
		internal bool koniec;
	}

	public static class Host
	{
		/// <summary>Length of one frame in unscaled seconds.</summary>
		public static float frameTime = 0.02f;
		/// <summary>Exceptions thrown by calls the host made (Unity would log them and go on).</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		internal static List<GameObject> scena = new List<GameObject>();
		internal static List<Object> doZniszczenia = new List<Object>();
		static List<Coroutine> korutyny = new List<Coroutine>();
		static Dictionary<string, MethodInfo> metody = new Dictionary<string, MethodInfo>();

		/// <summary>Empties the scene and restarts the clock.</summary>
		public static void Clear()
		{
			scena.Clear(); doZniszczenia.Clear(); korutyny.Clear(); Errors.Clear();
			Time.time = Time.deltaTime = Time.unscaledDeltaTime = 0;
			Time.timeScale = 1;
			Time.frameCount = 0;
		}

		/// <summary>An object kept out of the scene, as a prefab or loaded asset is: it only runs once instantiated.</summary>
		public static GameObject Asset(string name) { return new GameObject(name, false); }

		/// <summary>Frames until the given unscaled time has passed.</summary>
		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds - 1e-4f; t += frameTime) Frame();
		}

		public static void Frame()
		{
			Time.frameCount++;
			Time.unscaledDeltaTime = frameTime;
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour mb in Aktywne())
				if (!mb.wystartowany && Dziala(mb)) { mb.wystartowany = true; Wywolaj(mb, "Start"); }
			if (Time.deltaTime > 0)
			{
				// This stub runs FixedUpdate and the rigidbody step once per frame with deltaTime,
				// while Unity runs them on a fixed timestep, which can be several times or not at
				// all in one frame.
				foreach (MonoBehaviour mb in Aktywne()) if (Dziala(mb)) Wywolaj(mb, "FixedUpdate");
				foreach (GameObject go in scena.ToArray())
				{
					Rigidbody rb = go.rigidbody;
					if (rb != null && go.activeInHierarchy) rb.Krok(Time.deltaTime);
				}
			}
			foreach (MonoBehaviour mb in Aktywne()) if (Dziala(mb)) Wywolaj(mb, "Update");
			foreach (Coroutine k in korutyny.ToArray())
				if (!k.koniec && Time.frameCount >= k.odKlatki && Time.time >= k.doCzasu && (k.czekaNa == null || k.czekaNa.koniec)) Dalej(k);
			korutyny.RemoveAll(k => k.koniec);
			foreach (MonoBehaviour mb in Aktywne()) if (Dziala(mb)) Wywolaj(mb, "LateUpdate");
			Object[] lista = doZniszczenia.ToArray();
			doZniszczenia.Clear();
			foreach (Object o in lista) Zniszcz(o);
		}

		static List<MonoBehaviour> Aktywne()
		{
			List<MonoBehaviour> lista = new List<MonoBehaviour>();
			foreach (GameObject go in scena.ToArray())
				if (go.activeInHierarchy)
					foreach (Component k in go.komponenty) if (k is MonoBehaviour) lista.Add((MonoBehaviour)k);
			return lista;
		}
		static bool Dziala(MonoBehaviour mb) { return mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy; }

		internal static void DoSceny(GameObject go) { go.wScenie = true; scena.Add(go); }

		/// <summary>Awake for every component not yet woken, on the object and its active children.</summary>
		internal static void Obudz(GameObject go)
		{
			foreach (Component k in go.komponenty.ToArray()) Obudz(k);
			foreach (Transform t in go.transform.dzieci.ToArray()) if (t.gameObject.activeSelf) Obudz(t.gameObject);
		}
		internal static void Obudz(Component k)
		{
			MonoBehaviour mb = k as MonoBehaviour;
			if (mb == null || mb.obudzony) return;
			mb.obudzony = true;
			Wywolaj(mb, "Awake");
		}

		internal static MethodInfo Metoda(Type typ, string nazwa, object wartosc)
		{
			string klucz = typ.FullName + "." + nazwa + (wartosc == null ? "" : ":" + wartosc.GetType().FullName);
			MethodInfo m;
			if (metody.TryGetValue(klucz, out m)) return m;
			foreach (MethodInfo c in typ.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (c.Name != nazwa) continue;
				ParameterInfo[] p = c.GetParameters();
				if (p.Length == 1 && wartosc != null && p[0].ParameterType.IsInstanceOfType(wartosc)) { m = c; break; }
				if (p.Length == 0 && m == null) m = c;
			}
			return metody[klucz] = m;
		}

		static void Wywolaj(MonoBehaviour mb, string nazwa)
		{
			MethodInfo m = Metoda(mb.GetType(), nazwa, null);
			if (m != null) Wywolaj(mb, m, new object[0]);
		}
		internal static void Wywolaj(Component k, MethodInfo m, object[] args)
		{
			try
			{
				object wynik = m.Invoke(k, args);
				if (wynik is IEnumerator && k is MonoBehaviour) Korutyna((MonoBehaviour)k, (IEnumerator)wynik);
			}
			catch (TargetInvocationException e) { Blad(e.InnerException); }
		}
		internal static void Blad(Exception e)
		{
			Errors.Add(e);
			Debug.LogError(e.GetType().Name + ": " + e.Message);
		}

		internal static Coroutine Korutyna(MonoBehaviour mb, IEnumerator przebieg)
		{
			Coroutine k = new Coroutine { wlasciciel = mb, przebieg = przebieg };
			if (!mb.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
				k.koniec = true;
				return k;
			}
			korutyny.Add(k);
			Dalej(k);
			return k;
		}
		static void Dalej(Coroutine k)
		{
			bool dalej;
			try { dalej = k.przebieg.MoveNext(); }
			catch (Exception e) { Blad(e); dalej = false; }
			if (!dalej) { k.koniec = true; return; }
			object y = k.przebieg.Current;
			k.odKlatki = Time.frameCount + 1;
			k.doCzasu = y is WaitForSeconds ? Time.time + ((WaitForSeconds)y).sekundy : 0;
			k.czekaNa = y as Coroutine;
			if (y is IEnumerator) k.czekaNa = Korutyna(k.wlasciciel, (IEnumerator)y);
		}
		internal static void ZatrzymajKorutyny(GameObject go)
		{
			foreach (Coroutine k in korutyny)
				if (k.wlasciciel.gameObject == go || !k.wlasciciel.gameObject.activeInHierarchy) k.koniec = true;
		}

		static void Zniszcz(Object o)
		{
			GameObject go = o as GameObject;
			if (go == null)
			{
				o.destroyed = true;
				if (o is Component) ((Component)o).gameObject.komponenty.Remove((Component)o);
				korutyny.ForEach(k => { if (k.wlasciciel == o) k.koniec = true; });
				return;
			}
			foreach (Transform t in go.transform.dzieci.ToArray()) Zniszcz(t.gameObject);
			go.transform.parent = null;
			foreach (Component k in go.komponenty) k.destroyed = true;
			go.destroyed = true;
			scena.Remove(go);
			korutyny.ForEach(k => { if (k.wlasciciel.gameObject == go) k.koniec = true; });
		}

		/// <summary>
		/// Instantiate: clones the object, its children and components; fields that pointed into the
		/// original point into the clone. Awake runs on the clone when it is active.
		/// </summary>
		internal static Object Klonuj(Object oryginal, Vector3? pozycja, Quaternion obrot)
		{
			Component komp = oryginal as Component;
			GameObject zrodlo = komp != null ? komp.gameObject : oryginal as GameObject;
			// Instantiating something that is neither a GameObject nor a Component returns the
			// same object here, while Unity returns a copy.
			if (zrodlo == null) return oryginal;
			Dictionary<Object, Object> mapa = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject kopia = Kopiuj(zrodlo, mapa);
			kopia.name = zrodlo.name + "(Clone)";
			foreach (Object o in mapa.Values) if (o is Component) Przepnij(o, mapa);
			if (pozycja.HasValue) { kopia.transform.position = pozycja.Value; kopia.transform.rotation = obrot; }
			if (kopia.activeInHierarchy) Obudz(kopia);
			return komp != null ? mapa[komp] : kopia;
		}
		static GameObject Kopiuj(GameObject zrodlo, Dictionary<Object, Object> mapa)
		{
			GameObject kopia = new GameObject(zrodlo.name) { layer = zrodlo.layer, tag = zrodlo.tag, wlaczony = zrodlo.wlaczony };
			mapa[zrodlo] = kopia;
			Transform t = zrodlo.transform, kt = kopia.transform;
			mapa[t] = kt;
			kt.localPosition = t.localPosition; kt.localRotation = t.localRotation; kt.localScale = t.localScale;
			foreach (Component k in zrodlo.komponenty)
			{
				if (k is Transform) continue;
				Component nowy = (Component)k.Kopia();
				if (nowy is MonoBehaviour) ((MonoBehaviour)nowy).obudzony = ((MonoBehaviour)nowy).wystartowany = false;
				kopia.Dolacz(nowy);
				mapa[k] = nowy;
			}
			foreach (Transform d in t.dzieci)
			{
				GameObject dziecko = Kopiuj(d.gameObject, mapa);
				dziecko.transform.parent = kt;
				dziecko.transform.localPosition = d.localPosition;
				dziecko.transform.localRotation = d.localRotation;
				dziecko.transform.localScale = d.localScale;
			}
			return kopia;
		}
		static void Przepnij(Object o, Dictionary<Object, Object> mapa)
		{
			for (Type typ = o.GetType(); typ != typeof(Component); typ = typ.BaseType)
				foreach (FieldInfo f in typ.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(o);
					Object nowy;
					if (v is Object && mapa.TryGetValue((Object)v, out nowy)) f.SetValue(o, nowy);
					else if (v is Array && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
					{
						Array tab = (Array)((Array)v).Clone();
						for (int i = 0; i < tab.Length; i++)
						{
							Object e = tab.GetValue(i) as Object;
							if (e is object && mapa.TryGetValue(e, out nowy)) tab.SetValue(nowy, i);
						}
						f.SetValue(o, tab);
					}
				}
		}
	}
}
