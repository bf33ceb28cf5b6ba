// Stand-in for the Unity engine: the loaded scene and the frame loop. Unloading a scene forgets its
// GameObjects; each frame starts the new scripts, updates the enabled ones and resumes the
// coroutines whose wait has passed. A script's exception is printed and the rest goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static readonly List<(IEnumerator routine, float resumeAt)> routines = new List<(IEnumerator, float)>();

		public static string SceneName { get; private set; }

		// The scene a script asked for with SceneManager.LoadSceneAsync, until it is loaded.
		public static string RequestedScene { get; internal set; }

		public static float time { get; private set; }

		public static void LoadScene(string sceneName)
		{
			roots.Clear();
			scripts.Clear();
			routines.Clear();
			SceneName = sceneName;
			RequestedScene = null;
		}

		// Every GameObject of the loaded scene, each parent before its children, in order.
		public static IEnumerable<GameObject> Hierarchy() { return roots.ToList().SelectMany(Walk); }

		static IEnumerable<GameObject> Walk(GameObject gameObject)
		{
			return new[] { gameObject }.Concat(gameObject.Children.SelectMany(Walk));
		}

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			time += deltaTime;
			List<MonoBehaviour> fresh = scripts.Where(s => !s.started && s.gameObject.activeInHierarchy).ToList();
			fresh.ForEach(s => s.started = true);
			fresh.ForEach(s => Call(s, "Awake"));
			fresh.ForEach(s => Call(s, "Start"));
			foreach (MonoBehaviour script in scripts.ToList())
				if (script.started && script.enabled && script.gameObject.activeInHierarchy) Call(script, "Update");
			foreach (var waiting in routines.ToList())
				if (waiting.resumeAt <= time) {
					routines.Remove(waiting);
					Resume(waiting.routine);
				}
		}

		static void Call(MonoBehaviour script, string message)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			try { method?.Invoke(script, null); }
			catch (TargetInvocationException e) { Log(e.InnerException); }
		}

		internal static void StartCoroutine(IEnumerator routine) { Resume(routine); }

		static void Resume(IEnumerator routine)
		{
			try {
				if (!routine.MoveNext()) return;
			}
			catch (Exception e) {
				Log(e);
				return;
			}
			float wait = routine.Current is WaitForSeconds seconds ? seconds.seconds : 0;
			routines.Add((routine, time + wait));
		}

		// Prints the exception and the place where it was thrown.
		public static void Log(Exception e)
		{
			Console.WriteLine(e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace?.Split('\n')[0]);
		}
	}
}
