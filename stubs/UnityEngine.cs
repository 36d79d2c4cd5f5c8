// Stand-in for the Unity engine (not rebuilt): only the members this project calls.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute
	{
	}

	public class MonoBehaviour
	{
		public void SendMessage(string methodName)
		{
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
		}
	}

	public class GameObject
	{
		public bool activeSelf = true;

		public void SetActive(bool value)
		{
			activeSelf = value;
		}
	}
}
