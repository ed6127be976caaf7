/*
 * Shows a scrolling news ticker after a round ends. The UFE round-end event turns the ticker on
 * and shows the panel. From then on, FixedUpdate builds a news item and passes it to UI_News every
 * timeBetweenNews_Max seconds. NewsObject carries the text and a display time.
 */
using UnityEngine;

public class NewsManager : MonoBehaviour {

	public UI_News uiNews;
	NewsGenerator newsGenerator;

	[Space(10f)]
	public float timeBetweenNews_Max;
	float timeBetweenNews_Current;
	bool isNewsActive;
	public GameObject newsPanel;

	[Space(10f)]
	public int numberOfNewsPerSequence;

	UFE ufe;

		void Start(){
				newsGenerator = new NewsGenerator();
				ufe = FindObjectOfType(typeof(UFE)) as UFE;

				ufe.OnRoundEnds += ActivateNews;
				if(uiNews == null) return;
				timeBetweenNews_Current = 0f;
		}

		void OnDestroy() {
				ufe.OnRoundEnds -= ActivateNews;
		}

	public void FixedUpdate()
	{
		if(isNewsActive==true)
				{
					timeBetweenNews_Current += Time.deltaTime;
					if(timeBetweenNews_Current >= timeBetweenNews_Max)
					{
				timeBetweenNews_Current = 0f;
						OpenNews(News());
					}
				}


	}

		void ActivateNews (GutsCharacterInfo winner, GutsCharacterInfo loser)
		{
				isNewsActive = true;
				newsPanel.SetActive(true);
				// Starting the timer at the maximum makes the first item open on the next fixed
				// step instead of after a full wait.
				timeBetweenNews_Current = timeBetweenNews_Max;

		}

	public void OpenNews(NewsObject _news)
	{
		uiNews.OpenNews(_news);
	}
	public void CloseNews()
	{
		uiNews.CloseNews();
	}

		public NewsObject News()
			{
			NewsObject _newNews = new NewsObject ();

			// Appends numberOfNewsPerSequence random headlines, each preceded by the tag.
			// ContentText starts as null, which string concatenation treats as empty. A count of 0
			// leaves it null.
			for (int i = 0; i < numberOfNewsPerSequence; i++) {
				
				_newNews.ContentText = _newNews.ContentText + "     [GUTS NEWS]     "+ newsGenerator.GetNewsTextRandom();

			}
			_newNews.time =5f;

			return _newNews;
			}
}

public class NewsObject
{
	public float time;
	public string ContentText;
}
