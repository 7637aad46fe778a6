/*
 * On enable, pauses game time and disables EasyTouch input at the end of the frame. Closing
 * resumes time, waits for input to be re-enabled at frame end, and then hides the panel.
 */
using System.Collections;
using UnityEngine;

public class PauseUI : UiBase
{
	public override void OnEnable()
	{
		base.OnEnable();

        TimeMng.SetPause();
        StartCoroutine(DisableEasyTouch());
	}

	IEnumerator DisableEasyTouch()
	{
		yield return new WaitForEndOfFrame();

		PlayMng.GetInstance().DisableEasyTouch();
	}

    public void ResumeGame()
    {
        OnClose();
    }

	IEnumerator EnableEasyTouch()
	{
		yield return new WaitForEndOfFrame();

		PlayMng.GetInstance().EnableEasyTouch();
	}

    public void OnClose()
    {
        StartCoroutine(Close());
    }

    IEnumerator Close()
    {
        TimeMng.SeResume();

		yield return StartCoroutine(EnableEasyTouch());

        gameObject.SetActive(false);
        yield return null;
    }
}
