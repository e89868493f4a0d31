using UnityEngine;
using UnityEngine.UI;

namespace Seldevel.LrcPlayer
{
	public class LrcPlayer : MonoBehaviour
	{
		//用于播放歌词的文本  
		[SerializeField]
		private Text lrcText;

		[SerializeField]
		private LrcData lrcAsset;

		//设定Lrc歌词  
		public void SetData(LrcData lrcAsset)
		{
			this.lrcAsset = lrcAsset;
			currentTime = 0;
			lineIndex = 0;

		}

		private bool isPlay;
		private float currentTime;
		private int lineIndex;

		/// <summary>
		/// 根据秒显示某句歌词
		/// </summary>
		/// <param name="second"></param>
		public void SetTime(float second)
		{
			// Without data, timed lines or a target text there is nothing to show.
			if (lrcAsset == null || lrcAsset.Seconds.Length == 0 || lrcText == null)
			{
				return;
			}
			isPlay = false;

			// The search starts from the last shown line, so a small time step moves only a few
			// lines; this assumes Seconds is sorted in ascending order.
			if (second >= lrcAsset.Seconds[lineIndex])
			{
				//时间增大，向后查找歌词
				while (lineIndex + 1 < lrcAsset.Seconds.Length)
				{
					if (second < lrcAsset.Seconds[lineIndex + 1])
					{
						break;
					}
					lineIndex++;
				}
			}
			else
			{
				//时间减小，向前查找歌词
				while (lineIndex - 1 >= 0)
				{
					if (second < lrcAsset.Seconds[lineIndex])
					{
						lineIndex--;
					}
					else
					{
						break;
					}
				}
			}

			// Before the first timestamp no line is current yet, so the text is cleared.
			if (lineIndex == 0 && second < lrcAsset.Seconds[0])
			{
				//如果是0行，且时间小于第0行，则不显示歌词
				lrcText.text = "";
			}
			else
			{
				lrcText.text = lrcAsset.Texts[lineIndex];
			}
		}

		void Start()
		{
			if(lrcText == null)
			{
				lrcText = GetComponent<Text>();
			}
		}

		// Update is called once per frame
		void Update()
		{

		}
	}
}
