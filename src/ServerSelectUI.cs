/*
 * Lets the player pick a live server with toggles and stores the choice in PlayerPrefs under
 * LIVE_SERVER. On the title scene the choice is saved and login continues. Elsewhere a changed
 * choice asks for confirmation, then resets the tutorial, saves and restarts the game.
 */
using UnityEngine;
using System.Collections;

public class ServerSelectUI : UiBase {
	
	/// <summary>
	/// Holds the enum's zero value until OnSelect parses a toggle that was switched on.
	/// </summary>
	DBController.LIVE_SERVER currentServer;
	public UIToggle[] toggleList;
	
	public override void OnEnable() {
		if (GameMng.GetInstance().GetSceneType() != GameMng.SCENE_TYPE.Title)
		{
			base.OnEnable();
			InitToggle();
		}
		
		GetComponent<TweenAlpha>().PlayForward();
	}
	
	public override void OnDisable() {
		if (GameMng.GetInstance().GetSceneType() != GameMng.SCENE_TYPE.Title)
		{
			base.OnDisable();
		}
	}
	
	void InitToggle()
	{
		string currentServerType = PlayerPrefs.GetString("LIVE_SERVER");
		
		// Each toggle whose GameObject name equals the stored string is switched on; all others
		// are switched off.
		for (int ii = 0; ii < toggleList.Length; ++ii)
		{
			if (currentServerType.Equals(toggleList[ii].name) == true)
			{
				toggleList[ii].Set(true);
			
			}
			else
			{
				toggleList[ii].Set(false);
			}
		}	
	}
	
	public void OnOK() {
		
		if (GameMng.m_sceneType == GameMng.SCENE_TYPE.Title)
		{
			SaveServerType();
			Title.GetInstance().LoginCheck();
		}
		else
		{
			if (currentServer.ToString().Equals(PlayerPrefs.GetString("LIVE_SERVER")))
			{
				OnClose();
			}
			else
			{
				// The confirm box calls SaveAndRestart on this object by name when accepted.
				GameMng.GetInstance().ShowMessageBoxYesNo(Singleton<StringMng>.Instance.Get(1083, currentServer.ToString()), 
					gameObject, "SaveAndRestart");
			}							
		}
	}
	
	void SaveServerType()
	{				
		PlayerPrefs.SetString("LIVE_SERVER", currentServer.ToString());
		
		StartCoroutine(Close());	
	}
	
	void SaveAndRestart()
	{
		Singleton<PlayData>.Instance.ResetTutorial();
		SaveServerType();
		gameObject.SetActive(false);
		GameMng.GetInstance().ReStart();
	}
	
	public void ShowServerSelectUI() {
		gameObject.SetActive(true);
	}
	
	public void OnClose() {
		StartCoroutine(Close());
	}
	
	IEnumerator Close() {
		GetComponent<TweenAlpha>().Play(false);
		
		yield return new WaitForSeconds(GetComponent<TweenAlpha>().duration);
		gameObject.SetActive(false);
	}
	
	public void OnSelect() {
		if (UIToggle.current.value == true) 
		{
			// Toggle names must match LIVE_SERVER member names, since Enum.Parse throws on any
			// other string.
			currentServer = (DBController.LIVE_SERVER)System.Enum.Parse(typeof(DBController.LIVE_SERVER), UIToggle.current.name);
			
		}
		
	}
}
