/*
 * A modal message box that shows a text, at most one resource widget and either an OK button or a
 * YES/NO pair, then fades in and out with a TweenAlpha on the same object. A caller opens it
 * through ShowMessageBox or ShowMessageBoxYESNO, which store the target objects and method names
 * for the answer. The button handlers pick whether a message goes out and which path it takes. The
 * Close coroutine fades the box out, then calls the stored method with SendMessage, then
 * deactivates the box. OnEnable clears the send flag each time the box opens, so a message goes
 * out only after a YES or NO press.
 */
using UnityEngine;
using System.Collections;

public class MessageBoxResource : UiBase {
	public enum TYPE { GOLD, CRYSTAL, ICON, CHARACTER, GUN, STAT, ORDER_MONEY };
	public UILabel m_Label;
	public GameObject m_ButtonOK;
	public GameObject m_ButtonYES;
	public GameObject m_ButtonNO;
	
	public GameObject m_ResourceGold;
	public GameObject m_ResourceCrystal;
	public GameObject m_ResourceOrderMoney;
	public GameObject m_Icon;
	public GameObject m_Character;
	public GameObject m_Gun;
	
	/// <summary>
	/// Set to true only by OnYes and OnNO, and read by Close after the fade, so OnClose can shut
	/// the box without calling anyone.
	/// </summary>
	bool m_bSendMessage;
	/// <summary>
	/// Target and method name for the YES path; Close calls it with SendMessage, so the method is
	/// found by name on any component of that object.
	/// </summary>
	GameObject m_ReciveGO = null;
	string m_Method = null;
	
	/// <summary>
	/// Target for the NO path, set only by ShowMessageBoxYESNO; when it is null, pressing NO just
	/// closes the box.
	/// </summary>
	GameObject m_ReciveGO_No = null;
	string m_Method_No = null;


	/// <summary>
	/// Opens the single-button form. Every resource widget is hidden first, so only the one picked
	/// by type is shown; STAT matches no branch and leaves all of them hidden. nValue is an amount
	/// for GOLD, CRYSTAL and ORDER_MONEY, and a table id for ICON, CHARACTER and GUN.
	/// </summary>
	public void ShowMessageBox(string str, TYPE type, int nValue, GameObject go, string method) {
		m_ReciveGO = go;
		m_Method = method;
		m_Label.text = str;
		gameObject.SetActive(true);
        m_ButtonOK.gameObject.SetActive(true);
		m_ButtonYES.gameObject.SetActive(false);
		m_ButtonNO.gameObject.SetActive(false);
		
		m_ResourceGold.SetActive(false);
		m_ResourceCrystal.SetActive(false);
		m_ResourceOrderMoney.SetActive(false);
		m_Icon.gameObject.SetActive(false);
		m_Character.gameObject.SetActive(false);
		m_Gun.gameObject.SetActive(false);

		if(type == TYPE.ORDER_MONEY){
			m_ResourceOrderMoney.SetActive(true);
			// The amount is formatted by Util.GetNumberFormat and written to the child named
			// "Label", so the prefab must have a child with that exact name.
			m_ResourceOrderMoney.transform.FindChild("Label").GetComponent<UILabel>().text = Singleton<Util>.Instance.GetNumberFormat(nValue);
		}
		else if(type == TYPE.CRYSTAL){
            m_ResourceCrystal.SetActive(true);
			m_ResourceCrystal.transform.FindChild("Label").GetComponent<UILabel>().text = Singleton<Util>.Instance.GetNumberFormat(nValue);
		}
		else if(type == TYPE.GOLD){
			m_ResourceGold.SetActive(true);
			m_ResourceGold.transform.FindChild("Label").GetComponent<UILabel>().text = Singleton<Util>.Instance.GetNumberFormat(nValue);
		} else if(type == TYPE.ICON){
			m_Icon.gameObject.SetActive(true);
			m_Icon.transform.FindChild("Sprite").GetComponent<UISprite>().spriteName = Singleton<ShopTable>.Instance.GetIconName(nValue);
		} else if(type == TYPE.CHARACTER){
			m_Character.gameObject.SetActive(true);
			m_Character.transform.FindChild("Sprite").GetComponent<UISprite>().spriteName = Singleton<CharacterTable>.Instance.GetChar(nValue).m_iconName;
		} else if(type == TYPE.GUN){
			m_Gun.gameObject.SetActive(true);
			UI2DSprite gun_sprite = m_Gun.transform.FindChild("Sprite").GetComponent<UI2DSprite>();
			// The gun image is loaded from the path and name that GunTable gives for this id.
			gun_sprite.sprite2D = PrefabCacheMng.InstantiateSprite(Singleton<GunTable>.Instance.GetGunImagePath(nValue), Singleton<GunTable>.Instance.GetGunImageName(nValue));
			// MakePixelPerfect sizes the widget to the sprite's own pixel size, and the next line
			// then scales it down by a fixed factor to fit the box.
			gun_sprite.MakePixelPerfect();
			gun_sprite.transform.localScale = gun_sprite.transform.localScale * 0.526f;
		}
	}

	/// <summary>
	/// Opens the two-button form. The setup is the same as ShowMessageBox, but this form also
	/// stores a NO target and method. With the default objNo of null, the NO path sends nothing.
	/// </summary>
	public void ShowMessageBoxYESNO(string str, TYPE type, int nValue, GameObject go, string method, GameObject objNo = null, string funcNo = "") {
		m_ReciveGO_No = objNo;
		m_Method_No = funcNo;

		m_ReciveGO = go;
		m_Method = method;
		
		m_Label.text = str;
		gameObject.SetActive(true);
		m_ButtonOK.gameObject.SetActive(false);
		m_ButtonYES.gameObject.SetActive(true);
		m_ButtonNO.gameObject.SetActive(true);
		
		m_ResourceGold.SetActive(false);
		m_ResourceCrystal.SetActive(false);
		m_ResourceOrderMoney.SetActive(false);
		m_Icon.gameObject.SetActive(false);
		m_Character.gameObject.SetActive(false);
		m_Gun.gameObject.SetActive(false);
		
		if(type == TYPE.ORDER_MONEY){
			m_ResourceOrderMoney.SetActive(true);
			m_ResourceOrderMoney.transform.FindChild("Label").GetComponent<UILabel>().text = Singleton<Util>.Instance.GetNumberFormat(nValue);
		}
		else if(type == TYPE.CRYSTAL){
			m_ResourceCrystal.SetActive(true);
			m_ResourceCrystal.transform.FindChild("Label").GetComponent<UILabel>().text = Singleton<Util>.Instance.GetNumberFormat(nValue);
		}
		else if(type == TYPE.GOLD){
			m_ResourceGold.SetActive(true);
			m_ResourceGold.transform.FindChild("Label").GetComponent<UILabel>().text = Singleton<Util>.Instance.GetNumberFormat(nValue);
		} else if(type == TYPE.ICON){
			m_Icon.gameObject.SetActive(true);
			m_Icon.transform.FindChild("Sprite").GetComponent<UISprite>().spriteName = Singleton<ShopTable>.Instance.GetIconName(nValue);
		} else if(type == TYPE.CHARACTER){
			m_Character.gameObject.SetActive(true);
			m_Character.transform.FindChild("Sprite").GetComponent<UISprite>().spriteName = Singleton<CharacterTable>.Instance.GetChar(nValue).m_iconName;
		} else if(type == TYPE.GUN){
			m_Gun.gameObject.SetActive(true);
			UI2DSprite gun_sprite = m_Gun.transform.FindChild("Sprite").GetComponent<UI2DSprite>();
			gun_sprite.sprite2D = PrefabCacheMng.InstantiateSprite(Singleton<GunTable>.Instance.GetGunImagePath(nValue), Singleton<GunTable>.Instance.GetGunImageName(nValue));
			gun_sprite.MakePixelPerfect();
			gun_sprite.transform.localScale = gun_sprite.transform.localScale * 0.526f;
		}
	}
	/// <summary>
	/// GetComponentInParent looks at this GameObject first, so the UiBase it finds can be this
	/// component. The send flag is cleared on every open, so an answer from an earlier use cannot
	/// carry over.
	/// </summary>
	void OnEnable() {
		GetComponentInParent<UiBase>().OnEnable();
		m_bSendMessage = false;
		GetComponent<TweenAlpha>().PlayForward();
	}
	
		
	/// <summary>
	/// NO takes the non-YES path of Close with sending turned on, so the NO callback runs if one
	/// was given.
	/// </summary>
	public void OnNO() {
		m_bSendMessage = true;
		StartCoroutine(Close(false));
	}
	
	/// <summary>
	/// Takes the same path as NO but with sending off, so the box closes with no callback.
	/// </summary>
	public void OnClose() {
		m_bSendMessage = false;
		StartCoroutine(Close(false));
	}
	
	public void OnYes() {
        m_bSendMessage = true;
		StartCoroutine(Close(true));
	}
	
	/// <summary>
	/// The callback runs only after the fade-out, which lasts as long as the tween's duration. The
	/// box is turned off last, so the callback can still read its state or open it again.
	/// </summary>
	IEnumerator Close(bool bYesClick) {
		GetComponent<TweenAlpha>().Play(false);
		yield return new WaitForSeconds(GetComponent<TweenAlpha>().duration);
		
		if(bYesClick) {
			if(m_bSendMessage == true && m_ReciveGO) {
				m_ReciveGO.SendMessage(m_Method);
			}
		} else {
			if(m_bSendMessage == true && m_ReciveGO_No) {
				m_ReciveGO_No.SendMessage(m_Method_No);
			}
		}
		gameObject.SetActive(false);
	}
}
