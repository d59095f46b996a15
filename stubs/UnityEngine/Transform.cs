// Stand-in for Unity's Transform: local pose under a parent, world pose derived from it.
// Scale is stored, not composed.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		Transform up;
		internal readonly List<Transform> children = new List<Transform>();

		// Setting the parent keeps the world pose.
		public Transform parent
		{
			get => up;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				Attach(value);
				position = p;
				rotation = r;
			}
		}

		internal void Attach(Transform value)
		{
			up?.children.Remove(this);
			up = value;
			up?.children.Add(this);
		}

		public Vector3 position
		{
			get => up == null ? localPosition : up.position + up.rotation * localPosition;
			set => localPosition = up == null ? value : Quaternion.Inverse(up.rotation) * (value - up.position);
		}

		public Quaternion rotation
		{
			get => up == null ? localRotation : up.rotation * localRotation;
			set => localRotation = up == null ? value : Quaternion.Inverse(up.rotation) * value;
		}

		public Vector3 forward => rotation * Vector3.forward;

		public int childCount => children.Count;

		public int GetChildCount() => children.Count;

		public Transform GetChild(int index) => children[index];

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		public void Translate(Vector3 translation, Space relativeTo = Space.Self) =>
			position += relativeTo == Space.Self ? rotation * translation : translation;

		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

		public void Rotate(Vector3 axis, float angle) => localRotation = localRotation * Quaternion.AngleAxis(angle, axis);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		// Walks a copy, so children can be reparented inside the loop.
		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
	}
}
