/*
 * A country-picker popup fills a list view from the country table and, when confirmed, sends a
 * country change request. Awake assigns the list's count and row callbacks before Init. OnEnable
 * fades the popup in and resets the list each time it is shown. The chosen row index comes from
 * the static FlagItem.SelectItem, where -1 means nothing is chosen.
 */
using AssemblyCSharp;
using System.Collections;
using UnityEngine;

public class FlagChangeUI : UiBase {
    public CUIListView m_ListView;
    public void ShowMessageBox() {
        gameObject.SetActive(true);
    }
    private void OnEnable() {
        transform.GetComponentInParent<UiBase>().OnEnable();
        GetComponent<TweenAlpha>().PlayForward();
        m_ListView.Reset();
    }
    private void Awake() {
        m_ListView.OnUpdateItem = OnUpdateItem;
        m_ListView.OnGetItemCount = OnGetItemCount;
        AddAllCountry();
    }
    public void OnUpdateItem(int index, GameObject go) {
        // Both branches set Select, so a row shows the marker only when its index matches
        // FlagItem.SelectItem.
        if (index == FlagItem.SelectItem) {
            go.transform.FindChild("Select").gameObject.SetActive(true);
        }
        else {
            go.transform.FindChild("Select").gameObject.SetActive(false);
        }
        go.transform.FindChild("Label").GetComponent<UILabel>().text = Singleton<CountryTable>.Instance.GetCountryName(index);
        StartCoroutine(LoadFlag(go.transform.FindChild("SpriteFlag").GetComponent<UI2DSprite>(), Singleton<CountryTable>.Instance.GetCountryCode(index)));
    }
    IEnumerator LoadFlag(UI2DSprite sprite, string country) {
        sprite.sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Country/{0}", country), country);
        // If no sprite exists for this country code, the "unknown" flag image is used instead.
        if (sprite.sprite2D == null) {
            Debug.Log(country + " Not Found!");
            sprite.sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Country/{0}", "unknown"), "unknown");
        }
        yield return null;
    }
    private int OnGetItemCount() {
        return Singleton<CountryTable>.Instance.GetCountryCount();
    }
    private void AddAllCountry() {
        m_ListView.Init();
    }
    public void OnClose() {
        StartCoroutine(Close());
    }
    public void OnOK() {
        // A request is sent only when a country is chosen and it differs from the player's current
        // nationalCode; in either case the popup then closes.
        if (FlagItem.SelectItem != -1 && !Singleton<PlayData>.Instance.nationalCode.Equals(Singleton<CountryTable>.Instance.GetCountryCode(FlagItem.SelectItem))) {
            UserRequestController.GetInstance().CountryChange(Singleton<CountryTable>.Instance.GetCountryCode(FlagItem.SelectItem));
        }
        StartCoroutine(Close());
    }
    IEnumerator Close() {
        GetComponent<TweenAlpha>().Play(false);
        // Waiting for the tween's duration lets the fade-out finish before the object is
        // destroyed.
        yield return new WaitForSeconds(GetComponent<TweenAlpha>().duration);
        gameObject.SetActive(false);
        Destroy(gameObject);
    }
}
