// The Unity stand-in's player loop: the one scene, its behaviours and the frames they run in. Each
// behaviour's Start runs once, before its first Update, when its object is active; a Start that
// returns IEnumerator runs on as a coroutine. An exception in a script is printed and the player
// goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Player
	{
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<IEnumerator> coroutines = new List<IEnumerator>();
		static Action scene;
		internal static bool quit;

		/// <summary>
		/// Starts the game: nothing is kept in memory from before, the scene is built and its first
		/// frame runs.
		/// </summary>
		internal static void Launch (Action buildScene)
		{
			scene = buildScene;
			quit = false;
			PlayerPrefs.values.Clear();
			Load();
			Frame();
		}

		internal static void Load ()
		{
			behaviours.Clear();
			coroutines.Clear();
			scene();
		}

		internal static void Frame ()
		{
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				if (behaviour.gameObject.activeSelf && !behaviour.startCalled)
				{
					behaviour.startCalled = true;
					Call(behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				if (behaviour.gameObject.activeSelf && behaviour.startCalled)
					Call(behaviour, "Update");
			foreach (IEnumerator coroutine in coroutines.ToArray())
				if (!(coroutine.Current is WWW www) || www.load.IsCompleted)
					Step(coroutine);
			Input.released.Clear();
		}

		/// <summary>
		/// Calls the named method of the behaviour, if it has one, and tells whether it had.
		/// </summary>
		internal static bool Call (MonoBehaviour behaviour, string methodName, params object[] args)
		{
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			try
			{
				if (method.Invoke(behaviour, args) is IEnumerator coroutine)
				{
					coroutines.Add(coroutine);
					Step(coroutine);
				}
			}
			catch (TargetInvocationException e)
			{
				Print(e.InnerException);
			}
			return true;
		}

		static void Step (IEnumerator coroutine)
		{
			bool going = false;
			try
			{
				going = coroutine.MoveNext();
			}
			catch (Exception e)
			{
				Print(e);
			}
			if (!going)
				coroutines.Remove(coroutine);
		}

		static void Print (Exception e)
		{
			Console.WriteLine(e.GetType().Name + ": " + e.Message);
		}
	}
}
