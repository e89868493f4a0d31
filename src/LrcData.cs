using UnityEngine;

namespace Seldevel.LrcPlayer
{
	public class LrcData : ScriptableObject
	{
		public float[] Seconds;
		public string[] Texts;

		public LrcData(string lrcText)
		{
			//lrcText:歌词的算法字符串，\n为换行符  
			//第一步，先分割为一行行的歌词  
			string[] lrcRowStrings = lrcText.Split('\n');
			Debug.Log(string.Format("共{0}行", lrcRowStrings.Length));

			var _seconds = new System.Collections.Generic.List<float>();
			var _texts = new System.Collections.Generic.List<string>();
			int count = 0; //记录成功取到的歌词数  
			for (int i = 0; i < lrcRowStrings.Length; i++)
			{
				string fullString = lrcRowStrings[i];

				//"[00:28.83]全靠自己用力有没有解脱\r"以'[', ':', '.', ']'分割得到5个字符串，最后一个是歌词，其余是时间等信息
				// At most five parts, so a period or colon in the lyric stays in its text.
				string[] strs = fullString.Split(new char[] { '[', ':', '.', ']' }, 5);
				// Lines with fewer than five parts or no minutes, such as blank lines and tags, are
				// skipped, so Seconds and Texts stay the same length and in file order.
				if (strs.Length >= 5 && int.TryParse(strs[1], out int minutes))
				{
					//取时间：如果歌词有3位的毫秒，只取两位
					string fraction = strs[3].Length > 2 ? strs[3].Substring(0, 2) : strs[3];
					// Minutes, seconds and hundredths are added up in hundredths before scaling,
					// so "[01:02.50]" gives (1*6000 + 2*100 + 50) * 0.01 = 62.5 seconds.
					float second = (minutes * 6000 + System.Convert.ToInt32(strs[2]) * 100 + System.Convert.ToInt32(fraction)) * 0.01f;
					_seconds.Add(second);
					string text = strs[4].Trim('\r');
					_texts.Add(text);
					count++;

					Debug.Log(string.Format("第{0}行：[{1}]{2}", count, second, text));
				}
			}
			Seconds = _seconds.ToArray();
			Texts = _texts.ToArray();
		}
	}
}
