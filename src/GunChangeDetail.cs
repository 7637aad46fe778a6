using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;

// Token: 0x0200076D RID: 1901
public class GunChangeDetail : UiBase
{
	// Token: 0x06002BF9 RID: 11257 RVA: 0x00198AF7 File Offset: 0x00196CF7
	public void ShowDetail(int _gunID, string _buyGrade)
	{
		this.nGunID = _gunID;
		this.strBuyGradeSprite = _buyGrade;
		this.SetBuyBtn();
		this.SetInpo();
	}

	// Token: 0x06002BFA RID: 11258 RVA: 0x001A94F4 File Offset: 0x001A76F4
	private void SetInpo()
	{
		this.gunName.text = Singleton<GunTable>.Instance.GetGunName(this.nGunID);
		// The returned gun is not used.
		Singleton<GunTable>.Instance.GetGun(this.nGunID);
		string text = this.strBuyGradeSprite;
		this.buyGrade.sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", text), text);
		base.StartCoroutine(this.SetImage());
	}

	// Token: 0x06002BFB RID: 11259 RVA: 0x001A9570 File Offset: 0x001A7770
	private IEnumerator SetImage()
	{
		string strGunSpritePath = Singleton<GunTable>.Instance.GetGunImagePath(this.nGunID);
		string strGunSprite = Singleton<GunTable>.Instance.GetGunImageName(this.nGunID);
		// The name and the path are each cut from their own value, so the sprite name comes from
		// GetGunImageName.
		strGunSpritePath = StringMng.RightString(strGunSpritePath, 4);
		strGunSprite = StringMng.RightString(strGunSprite, 4);
		// The suffix 0001 is appended to both the path and the name to pick the sprite.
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
		// MakePixelPerfect waits one frame so that the new sprite is assigned before it is
		// resized.
		yield return new WaitForEndOfFrame();
		this.gunSprite.MakePixelPerfect();
		yield break;
	}

	// Token: 0x06002BFC RID: 11260 RVA: 0x0002A222 File Offset: 0x00028422
	private void SetBuyBtn()
	{
	}

	// Token: 0x06002BFD RID: 11261 RVA: 0x00022368 File Offset: 0x00020568
	public void OnClose()
	{
		base.StartCoroutine(this.Close());
	}

	// Token: 0x06002BFE RID: 11262 RVA: 0x000787F1 File Offset: 0x000769F1
	public void OnBuy()
	{
		// Buying only closes this detail view.
		this.OnClose();
	}

	// Token: 0x06002BFF RID: 11263 RVA: 0x0002A251 File Offset: 0x00028451
	public override void OnEnable()
	{
		base.OnEnable();
		base.GetComponent<TweenAlpha>().PlayForward();
	}

	// Token: 0x06002C00 RID: 11264 RVA: 0x0002A26A File Offset: 0x0002846A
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
