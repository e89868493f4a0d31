using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Seldevel.LrcPlayer
{
	// Does the engine's part for the sample scene: builds its objects, calls Start and Update, presses the buttons.
	public class Program
	{
		private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

		// The sample scene's one object, with its fields set as scene loading would, after Start.
		public static GameObject LoadScene()
		{
			var scene = new GameObject();
			scene.AddComponent<Text>();
			var player = scene.AddComponent<LrcPlayer>();
			var sample = scene.AddComponent<LrcSample>();
			typeof(LrcSample).GetField("player", Private).SetValue(sample, player);
			scene.SendMessage("Start");
			return scene;
		}

		public static void Main()
		{
			GameObject scene = LoadScene();
			var text = scene.GetComponent<Text>();
			var sample = scene.GetComponent<LrcSample>();
			FieldInfo currentTime = typeof(LrcSample).GetField("currentTime", Private);
			string shown = text.text;
			Time.deltaTime = 0.125f;

			void Show()
			{
				if (text.text != shown)
				{
					shown = text.text;
					Console.WriteLine("{0:0.0}s: \"{1}\"", currentTime.GetValue(sample), shown);
				}
			}
			void Frames(int count)
			{
				for (int i = 0; i < count; i++)
				{
					scene.SendMessage("Update");
					Show();
				}
			}
			void Press(string button, Action action)
			{
				Console.WriteLine(button);
				action();
				Show();
			}

			Press("Play", sample.Play);
			Frames(56);
			Press("Pause", sample.Pause);
			Frames(10);
			Press("Stop", sample.Stop);
		}
	}
}
