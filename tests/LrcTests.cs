/*
 * Checks with xUnit that LrcData keeps only timed lines, and that the sample scene plays, pauses,
 * resumes and stops. It also checks that LrcPlayer shows the right line for times given out of
 * order. The scene tests call Update through SendMessage and read the shared Text component.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Seldevel.LrcPlayer
{
	public class LrcTests
	{
		[Fact]
		public void LrcDataParsesTimedLinesAndSkipsOthers()
		{
			// The tag lines and the empty line carry no time and should be dropped, while the dots
			// and colon inside a line's text must stay; 01:02.50 is 62.5 seconds.
			var data = new LrcData("[ti:Name]\n[ar:Mr. Smith]\n[01:02.50]one. Two: three\r\n\n[00:03.456]two");
			Assert.Equal(2, data.Seconds.Length);
			Assert.Equal(62.5f, data.Seconds[0], 3);
			Assert.Equal(3.45f, data.Seconds[1], 3);
			Assert.Equal(new[] { "one. Two: three", "two" }, data.Texts);
		}

		[Fact]
		public void SamplePlaysPausesAndStops()
		{
			GameObject scene = Program.LoadScene();
			var text = scene.GetComponent<Text>();
			var sample = scene.GetComponent<LrcSample>();
			var shown = new List<string>();
			void Frames(int count)
			{
				for (int i = 0; i < count; i++)
				{
					scene.SendMessage("Update");
					// Adds the text only when it changes, so shown holds the distinct lines in
					// order, not one entry per frame.
					if (shown.Count == 0 || shown[shown.Count - 1] != text.text)
					{
						shown.Add(text.text);
					}
				}
			}
			Time.deltaTime = 0.5f;

			sample.Play();
			Frames(8);
			sample.Pause();
			// While paused, eight more frames must add no line, since the next assertion expects
			// the same three entries.
			Frames(8);
			Assert.Equal(new[] { "", "Morning light upon the window", "晨光照在窗台上" }, shown);
			sample.Play();
			Frames(6);
			Assert.Equal(new[] { "", "Morning light upon the window", "晨光照在窗台上", "I hum a tune with no name", "And the day begins again" }, shown);
			sample.Stop();
			Assert.Equal("", text.text);
		}

		[Fact]
		public void PlayerShowsTheLineOfAnySecond()
		{
			var gameObject = new GameObject();
			var text = gameObject.AddComponent<Text>();
			var player = gameObject.AddComponent<LrcPlayer>();
			gameObject.SendMessage("Start");
			player.SetData(new LrcData("[00:01.00]A\n[00:03.00]B\n[00:05.00]C"));
			var shown = new List<string>();
			// Times run out of order: 0.5 falls before the first line and shows nothing, 6 falls
			// after the last and gives C, 3.5 falls between 3 and 5 and gives B, and 1 falls
			// exactly on A.
			foreach (float second in new[] { 0.5f, 6f, 3.5f, 1f })
			{
				player.SetTime(second);
				shown.Add(text.text);
			}
			Assert.Equal(new[] { "", "C", "B", "A" }, shown);
		}
	}
}
