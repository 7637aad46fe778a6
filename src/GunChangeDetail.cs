/*
 * Shows a popup describing one gun. ShowDetail takes the gun ID and a grade sprite name, sets the
 * name label and grade icon, and then starts a coroutine that loads the gun image. OnClose and
 * OnBuy both fade the popup out over the tween duration and destroy it; enabling it fades it in.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;

public class GunChangeDetail : UiBase
{
	public void ShowDetail(int _gunID, string _buyGrade)
	{
		this.nGunID = _gunID;
		this.strBuyGradeSprite = _buyGrade;
		this.SetBuyBtn();
		this.SetInpo();
	}

	private void SetInpo()
	{
		this.gunName.text = Singleton<GunTable>.Instance.GetGunName(this.nGunID);
		Singleton<GunTable>.Instance.GetGun(this.nGunID);
		this.buyGrade.sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", this.strBuyGradeSprite), this.strBuyGradeSprite);
		base.StartCoroutine(this.SetImage());
	}

	private IEnumerator SetImage()
	{
		// Both values go through StringMng.RightString with 4, then StringMng.Sum adds "0001", and
		// the results become the path and name given to InstantiateSprite.
		string strGunSpritePath = Singleton<GunTable>.Instance.GetGunImagePath(this.nGunID);
		string strGunSprite = Singleton<GunTable>.Instance.GetGunImageName(this.nGunID);
		// The name and the path are each cut from their own value, so the sprite name comes from
		// GetGunImageName.
		strGunSpritePath = StringMng.RightString(strGunSpritePath, 4);
		strGunSprite = StringMng.RightString(strGunSprite, 4);
		strGunSpritePath = Singleton<StringMng>.Instance.Sum(new object[]
		{
			strGunSpritePath,
			"0001"
		});
		strGunSprite = Singleton<StringMng>.Instance.Sum(new object[]
		{
			strGunSprite,
			"0001"
		});
		this.gunSprite.sprite2D = PrefabCacheMng.InstantiateSprite(strGunSpritePath, strGunSprite);
		// MakePixelPerfect waits until frame end, after the new sprite has been assigned.
		yield return new WaitForEndOfFrame();
		this.gunSprite.MakePixelPerfect();
		yield break;
	}

	private void SetBuyBtn()
	{
	}

	public void OnClose()
	{
		base.StartCoroutine(this.Close());
	}

	public void OnBuy()
	{
		this.OnClose();
	}

	public override void OnEnable()
	{
		// The base enable logic runs before the fade-in starts.
		base.OnEnable();
		base.GetComponent<TweenAlpha>().PlayForward();
	}

	private IEnumerator Close()
	{
		base.GetComponent<TweenAlpha>().Play(false);
		yield return new WaitForSeconds(base.GetComponent<TweenAlpha>().duration);
		base.gameObject.SetActive(false);
		UnityEngine.Object.Destroy(base.gameObject);
		yield break;
	}

	public UI2DSprite gunSprite;

	public UILabel gunName;

	public UI2DSprite buyGrade;

	public UISprite gun_background;

	private int nGunID;

	private string strBuyGradeSprite;
}
