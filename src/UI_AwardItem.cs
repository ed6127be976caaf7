/*
 * Fills one award row: shows or hides the first-time marker from the flag, then writes the given
 * title, fans and gold strings into their labels.
 */
using UnityEngine;

public class UI_AwardItem : MonoBehaviour
{
	public UILabel fansLabel;

	public UILabel goldLabel;

	public UILabel titleLabel;

	public GameObject firstTimeAward;

	public void UpdateAwardInfo(string _title, string _fans, string _gold, bool _firstTime)
	{
		if (_firstTime)
		{
			firstTimeAward.SetActive(value: true);
		}
		else
		{
			firstTimeAward.SetActive(value: false);
		}
		titleLabel.text = _title;
		fansLabel.text = _fans;
		goldLabel.text = _gold;
	}
}
