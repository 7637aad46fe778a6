/*
 * Popup for one character entry. ShowDetail stores the entry and the list item that opened it,
 * then sets the buy button and price. It then loads the character's four pose images, which the
 * arrow buttons cycle through. Opening fades in through TweenAlpha; closing fades out and
 * deactivates after the tween's duration.
 */
using UnityEngine;
using System.Collections;

public class Shop_Char_Detail : UiBase
{
	public UI2DSprite		charSprite;
	public UILabel			charName;
	public UILabel			charDesc;
	public UIButton			buyBtn;
	public UILabel			price;
	public UISprite			costIcon;
	public UISprite			char_background;
	public UILabel			buyNotice;

	private ShopTable.ShopData	charData;
	private Shop_Char			from;
	/// <summary>
	/// Set back to 0 in ShowDetail, so the arrows start from the main pose on every open.
	/// </summary>
	private int					ncharIndex 	= 0;

	/// <summary>
	/// Image paths in arrow order: main, aim, asm and fall.
	/// </summary>
	private string[]			m_charAll 	= new string[4];
	
	public void ShowDetail(ShopTable.ShopData _gundata, Shop_Char _from)
	{
		charData = _gundata;
		from = _from;
		SetBuyBtn();
		ncharIndex = 0;
		SetInpo();
	}

	private void SetInpo()
	{
		charName.text	= CharacterTable.Instance.GetCharName(charData.value);

		CharacterTable.CharcterData char_data = Singleton<CharacterTable>.Instance.GetChar(charData.value);
		// If the character is not found, the paths from the previously shown character stay in
		// place.
		if (char_data != null)
		{
			charDesc.text = char_data.GetDesc(false);

			m_charAll[0]	= char_data.GetMainImagePath ();
			m_charAll[1]	= char_data.GetAimImagePath ();
			m_charAll[2]	= char_data.GetAsmImagePath ();
			m_charAll[3]	= char_data.GetFallImagePath ();
		}

		StartCoroutine (SetImage(m_charAll [0], 0));
	}

	public void LeftButton()
	{
		--ncharIndex;
		// Wraps around, e.g. from index 0 back to index 3.
		if(ncharIndex < 0)
		{
			ncharIndex	= m_charAll.Length - 1;

		}

		StartCoroutine (SetImage(m_charAll [ncharIndex], ncharIndex));
	}

	public void RightButton()
	{
		++ncharIndex;
		if(ncharIndex >= m_charAll.Length)
		{
			ncharIndex = 0;
		}

		StartCoroutine (SetImage(m_charAll [ncharIndex], ncharIndex));
	}

	IEnumerator SetImage(string name, int nIndex)
	{
		yield return new WaitForEndOfFrame ();
		charSprite.sprite2D = PrefabCacheMng.InstantiateSprite(name, name);

		// The main pose at index 0 is sized 650 by 650, and the other poses 550 by 550.
		if ( 0 == nIndex )
		{
			charSprite.SetDimensions (650, 650);
		}
		else
		{
			charSprite.SetDimensions (550, 550);
		}
	}
	
	private void SetBuyBtn()
	{
		buyNotice.gameObject.SetActive( false );

		// Owned characters get a disabled buy button with a greyed price and cost icon.
		if(Singleton<CharacterTable>.Instance.HaveChar(charData.value))
		{
			buyBtn.isEnabled = false;
		}
		else
		{
			buyBtn.isEnabled = true;
		}
		
		if(buyBtn.isEnabled)
		{
			costIcon.color = Color.white;
			price.color = Color.white;
		}
		else
		{
			costIcon.color = Color.gray;
			price.color = Color.gray;
		}

        if( 1 == Singleton<CharacterTable>.Instance.GetChar(charData.value).m_skinNo )
        {
            char_background.spriteName = "Gunslinger_UI_shop_0027";
        }
        else
        {
            char_background.spriteName = "Gunslinger_UI_shop_0006";
        }

        // Gold is shown when its price is non-zero, otherwise crystal.
        if (charData.price_gold != 0)
        {
            price.text = Singleton<Util>.Instance.GetNumberFormat(charData.price_gold);
            costIcon.spriteName = "Gunslinger_common_UI_0007";
        }
		else
		{
			price.text = Singleton<Util>.Instance.GetNumberFormat(charData.price_cristal);
			costIcon.spriteName = "Gunslinger_common_UI_0008";
		}
	}

	public void OnClose()
	{
		StartCoroutine(Close());
	}

	public void OnBuy()
	{
		// Buying goes through the list item that opened the popup, and then the popup closes.
		from.OnBuyBtn();
		OnClose();
	}
	
	public override void OnEnable()
	{
		base.OnEnable();
		GetComponent<TweenAlpha>().PlayForward();
	}
	
	IEnumerator Close()
	{
		GetComponent<TweenAlpha>().Play(false);
		// Deactivates only after the fade-out has run for its full duration.
		yield return new WaitForSeconds(GetComponent<TweenAlpha>().duration);
		gameObject.SetActive(false);
	}
}
