// Stand-in for the banner-ad wrapper: no ad is shown, the place where the banner would stand is
// written to the console.
using UnityEngine;

public class TeldetixAli
{
	public enum TeldetixAdPostion { TOP, TopCenter, BottomCenter }

	public static void ShowAddBanner(TeldetixAdPostion position)
	{
		Debug.Log("Banner ad at " + position);
	}
}
