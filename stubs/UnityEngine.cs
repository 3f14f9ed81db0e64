// Stand-in for Unity; AddComponent and SendMessage play its loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public bool activeSelf = true;
		public Transform transform = new Transform();
		internal List<Component> components = new List<Component>();
		public void SetActive(bool value) { activeSelf = value; }
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			component.SendMessage("Awake");
			return component;
		}
		public static implicit operator bool(GameObject gameObject) { return gameObject is not null; }
	}
	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.components.OfType<T>().FirstOrDefault(); }
		/// <summary>
		/// Only this component receives the call, and a missing method is skipped silently; Unity
		/// sends it to every component on the GameObject and by default logs an error when nothing
		/// receives it.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}
	public class MonoBehaviour : Component { }
	public class Collider : Component { }
	public class BoxCollider : Collider { }
	public class Transform
	{
		public Vector3 position, eulerAngles, forward;
		public void Rotate(float x, float y, float z) { eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z); }
	}
	public class Rigidbody : Component
	{
		public Vector3 position;
		public void MovePosition(Vector3 position) { this.position = position; }
	}
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistance)
		{
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float distance = MathF.Sqrt(dx * dx + dy * dy + dz * dz);
			if (distance <= maxDistance) return target;
			float step = maxDistance / distance;
			return new Vector3(current.x + dx * step, current.y + dy * step, current.z + dz * step);
		}
	}
	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) { return Math.Clamp(value, min, max); }
	}
	public static class Time
	{
		/// <summary>
		/// Fixed here; Unity sets it each frame.
		/// </summary>
		public static float deltaTime = 0.02f;
	}
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
	public class SerializeField : Attribute { }
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}
}
