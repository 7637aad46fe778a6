/*
 * A popup with one PVP player's gun: nickname, gun level, grade sprite, gun name and gun image.
 * ShowDetail stores the gun id and fills the labels, then SetInpo looks up the name and starts
 * SetImage. SetImage builds the image path and name and loads the sprite. The popup fades in when
 * enabled; closing or buying fades it out and then destroys it, so each shown instance is used
 * only once.
 */
using UnityEngine;
using System.Collections;

public class PVPInfoDetail : UiBase
{	
	public UI2DSprite	gunSprite;
	public UILabel		gunName;
	public UILabel		nickName;
	public UILabel		gunLV;
	public UI2DSprite	userGrade;

	public	UISprite	gun_background;

	string 		strBuyGradeSprite;
	
	int 		nGunID;
	
	/// <summary>
	/// Must be called after the object exists, since SetImage runs as a coroutine on this
	/// component.
	/// </summary>
	public void ShowDetail(string _nickName, int _gunLv, int _gunID, Sprite _userrade)
	{
		nGunID			= 		_gunID;
		userGrade.sprite2D	=		_userrade;
		nickName.text	=		_nickName;
		gunLV.text		=		string.Format("LV {0}", _gunLv);
		
		SetInpo();
	}

	void SetInpo()
	{
		gunName.text	=	Singleton<GunTable>.Instance.GetGunName(nGunID);
		StartCoroutine(SetImage());
	}
	
	/// <summary>
	/// After both strings go through RightString with 4, "0001" is appended to each through Sum,
	/// giving the path and name to load.
	/// </summary>
	IEnumerator SetImage()
	{
		string strGunSpritePath = Singleton<GunTable>.Instance.GetGunImagePath(nGunID);
		string strGunSprite = Singleton<GunTable>.Instance.GetGunImageName(nGunID);
	    // The path and the name are each cut from their own value before "0001" is added.
	    strGunSpritePath = StringMng.RightString(strGunSpritePath, 4);
		strGunSprite = StringMng.RightString(strGunSprite, 4);
		strGunSpritePath = Singleton<StringMng>.Instance.Sum(strGunSpritePath, "0001");
		strGunSprite = Singleton<StringMng>.Instance.Sum(strGunSprite, "0001");
		gunSprite.sprite2D 	= 	PrefabCacheMng.InstantiateSprite(strGunSpritePath, strGunSprite);

		// MakePixelPerfect runs only at the end of the frame, after the new sprite has been set.
		yield return new WaitForEndOfFrame();
		gunSprite.MakePixelPerfect();
	}
	
	public void OnClose()
	{
		StartCoroutine(Close());
	}
	
	/// <summary>
	/// Buying does nothing but close the popup.
	/// </summary>
	public void OnBuy()
	{
		OnClose();
	}
	
	public override void OnEnable()
	{
		base.OnEnable();
		GetComponent<TweenAlpha>().PlayForward();
	}
	
	/// <summary>
	/// The object is turned off and then destroyed once the fade duration has passed. Anything that
	/// keeps a reference to this popup must not use it again.
	/// </summary>
	IEnumerator Close()
	{
		GetComponent<TweenAlpha>().Play(false);
		yield return new WaitForSeconds(GetComponent<TweenAlpha>().duration);
		gameObject.SetActive(false);
		Destroy(gameObject);
	}
}
