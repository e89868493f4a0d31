/*
 * Loads the sample lyrics, preferring an LrcData asset and otherwise parsing a text asset, and
 * hands them to the player. While playing, each frame adds the frame time to a clock and passes it
 * to the player; Pause keeps the position, and Stop rewinds to zero.
 */
using UnityEngine;

namespace Seldevel.LrcPlayer
{
	public class LrcSample : MonoBehaviour
	{
		[SerializeField]
		private LrcPlayer player;

		// Use this for initialization
		void Start()
		{
			//由于Sample.lrc中使用了中文，而Unity会按照系统默认编码方式读取该文件，默认UTF-8编码，所以需要先生成文本，然后建立LrcData.
			LrcData lrcData = Resources.Load<LrcData>("LrcSample");
			if(lrcData == null)
			{
				var textAsset = Resources.Load<TextAsset>("LrcSample");
				if (textAsset != null)
				{
					lrcData = new LrcData(textAsset.text);
				}
			}

			if (lrcData == null)
			{
				Debug.LogError("Lrc资源未找到，请检查Resources目录中的LrcSample.lrc或LrcSample.txt文件是否存在");
				return;
			}
			player.SetData(lrcData);
		}

		// 模拟播放时间推动
		private bool isPlay;
		private float currentTime;

		// Update is called once per frame
		void Update()
		{
			if (!isPlay)
			{
				return;
			}
			currentTime += Time.deltaTime;
			player.SetTime(currentTime);
		}

		public void Play()
		{
			isPlay = true;
		}
		public void Pause()
		{
			isPlay = false;
		}
		public void Stop()
		{
			isPlay = false;
			currentTime = 0;
			// At zero the player steps back to the first line and shows empty text unless that
			// line is timed at zero.
			player.SetTime(currentTime);
		}
	}
}
