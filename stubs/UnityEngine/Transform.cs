// Engine stand-in (not Unity): the transform hierarchy (position, rotation, scale, parent).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component
	{
		Quaternion lokalnyObrot = Quaternion.identity;
		Transform rodzic;
		internal List<Transform> dzieci = new List<Transform>();
		/// <summary>
		/// A field here, so transform.localPosition.x = 1 compiles and changes it; in Unity it is a
		/// property, and that line does not compile.
		/// </summary>
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Quaternion localRotation { get { return lokalnyObrot; } set { lokalnyObrot = value.Normalized(); } }
		public Vector3 localEulerAngles { get { return lokalnyObrot.eulerAngles; } set { lokalnyObrot = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return rodzic == null ? localScale : Vector3.Scale(rodzic.lossyScale, localScale); } }

		public Vector3 position
		{
			get { return rodzic == null ? localPosition : rodzic.TransformPoint(localPosition); }
			set { localPosition = rodzic == null ? value : rodzic.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return rodzic == null ? lokalnyObrot : rodzic.rotation * lokalnyObrot; }
			set { localRotation = rodzic == null ? value : Quaternion.Inverse(rodzic.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		/// <summary>As in Unity, the world position, rotation and scale stay as they were.</summary>
		public Transform parent
		{
			get { return rodzic; }
			set
			{
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				if (rodzic != null) rodzic.dzieci.Remove(this);
				rodzic = value;
				if (rodzic != null) rodzic.dzieci.Add(this);
				position = p;
				rotation = r;
				localScale = rodzic == null ? s : Vector3.Scale(s, Odwrotna(rodzic.lossyScale));
			}
		}
		static Vector3 Odwrotna(Vector3 s) { return new Vector3(1 / s.x, 1 / s.y, 1 / s.z); }

		public int childCount { get { return dzieci.Count; } }
		public Transform GetChild(int index) { return dzieci[index]; }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 InverseTransformPoint(Vector3 p) { return Vector3.Scale(Odwrotna(lossyScale), Quaternion.Inverse(rotation) * (p - position)); }
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

		public void Translate(Vector3 t, Space relativeTo = Space.Self) { position += relativeTo == Space.World ? t : TransformDirection(t); }
		public void Translate(float x, float y, float z, Space relativeTo = Space.Self) { Translate(new Vector3(x, y, z), relativeTo); }
	}
}
