/*
 * Controls one player gun part. InitParts loads its image, collider size and glow colour; SetReady
 * places it at a center point with a tween to its slot, and StartReadyAction plays the tween, then
 * shows the glow and optionally the helper finger once the tween's duration has passed. Taps
 * through EasyTouch toggle the part between NOMAL and SELECTED, and each change registers or
 * unregisters its id, read from the object name, with PartGenerator, which checks assembly when
 * two ids are held. Selected parts pulse in scale and hide their helper finger; unselected parts
 * return to rest scale and show it again.
 */
using UnityEngine;
using System.Collections;

public class GunTouch : MonoBehaviour {

    private const float SIZE_Z = 2f;
    private const float ARRANGE_VALUE = 95f;

	private enum PART_STATE
	{
        /// <summary>
        /// NOTUSE is the default value, so a part counts as unused and ignores taps until
        /// SetNewPartsState or SetReady moves it to NOMAL.
        /// </summary>
        NOTUSE,
        NOMAL,
		SELECTED,
	}    
    PART_STATE		m_State;

    [HideInInspector]
    public Vector3 deltaPosition = Vector2.zero;

    [HideInInspector]
    public int	fingerId	= -1;
    [HideInInspector]
    public Vector3	touchStartPosition	= Vector3.zero;
    public SpriteRenderer m_sprite;
    public GameObject m_assembleAni;
    public GameObject m_warning;
    public TweenPosition m_tweenWarning;
    public TweenAlpha m_tweenAlpha;
    public BoxCollider m_collider;

    public TweenScale m_tweenScale;

    /// <summary>
    /// vOrigin is the rest scale restored on deselect; vSmall and vLarge bound the selection pulse.
    /// </summary>
    private Vector3 vOrigin = new Vector3(0.1293268f, 0.1293268f, 0.1293268f);
    private Vector3 vSmall = new Vector3(0.13f, 0.13f, 0.13f);
    private Vector3 vLarge = new Vector3(0.135f, 0.135f, 0.135f);

    public SpriteRenderer m_PartsEffect;

    int m_nColorIndex = 0;

    ParticleSystem.Particle[] ParticleList;

    static Color Color1 = new Color(1.0f, 0.0f, 0.0f, 1.0f);
    static Color Color2 = new Color(0.0f, 1.0f, 1.0f, 1.0f);
    static Color Color3 = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    static Color Color4 = new Color(0.3f, 1.00f, 0.0f, 1.0f);
    static Color Color5 = new Color(0.0f, 0.04f, 1.0f, 1.0f);
    static Color Color6 = new Color(1.0f, 0.0f, 0.9f, 1.0f);
    static Color Color7 = new Color(1.0f, 1.0f, 0.0f, 1.0f);
    static Color Color8 = new Color(1.0f, 0.5f, 0.0f, 1.0f);
    static Color Color9 = new Color(0.2f, 0.5f, 1.0f, 1.0f);

    /// <summary>
    /// Static and shared by all parts; GetPartsGlowColor writes alpha into these entries, so every
    /// later read sees that alpha.
    /// </summary>
    public static Color[] colors = {
                Color1, Color2, Color3, Color4, Color5,
                Color6, Color7, Color8, Color9
            };

    [HideInInspector]
    public Coroutine shakeCoroutin { get; private set; }

    public void StartShakeGuide()
    {
        if (shakeCoroutin == null)
        {
            shakeCoroutin = StartCoroutine(ShakeColor());
        }
    }
    IEnumerator ShakeColor()
    {
        float fTime = 0;
        float fdelta = Time.realtimeSinceStartup;
        float fDuration = 0.2f;
        while (fTime < fDuration)
        {
            fTime += Time.realtimeSinceStartup - fdelta;
            // Each frame lerps from the current colour rather than a fixed start, and t is clamped
            // to 1, so the glow reaches white by the end of the phase.
            m_PartsEffect.color = Color.Lerp(m_PartsEffect.color, Color3, fTime/fDuration);
            m_PartsEffect.GetComponent<Spin>().rotationsPerSecond.z = Mathf.Lerp(0,1.5f, fTime / fDuration);
            yield return null;
        }
        yield return new WaitForSeconds(2);

        fTime = 0;
        fdelta = Time.realtimeSinceStartup;
        // The second phase returns the glow to this part's own colour.
        Color destColor = GetPartsGlowColor(m_nColorIndex);
        while (fTime < fDuration)
        {
            fTime += Time.realtimeSinceStartup - fdelta;
            m_PartsEffect.color = Color.Lerp(m_PartsEffect.color, destColor, fTime / fDuration);
            m_PartsEffect.GetComponent<Spin>().rotationsPerSecond.z = Mathf.Lerp(1.5f, 0, fTime / fDuration);
            yield return null;
        }
        shakeCoroutin = null;
    }
    void Awake()
    {
        shakeCoroutin = null;
    }
    void Start()
    {
        // Static events; OnDestroy removes both handlers so a destroyed part is no longer called.
        EasyTouch.On_TouchUp 		+= On_TouchUp;
		EasyTouch.On_TouchStart 	+= On_TouchStart;

        m_PartsEffect.gameObject.SetActive(false);

        SetSprite(PlayMng.GunParts_NonSelect);
    }

    private void OnDestroy()
    {
        EasyTouch.On_TouchUp 		-= On_TouchUp;
        EasyTouch.On_TouchStart 	-= On_TouchStart;
    }

    void SetSprite(Sprite mat)
    {
        m_PartsEffect.sprite = mat;
    }

    public void ShowGlowEffect(bool bShow)
    {
        m_PartsEffect.gameObject.SetActive(bShow);
    }

    void SetGlowEffectColor(Color color)
    {
        m_PartsEffect.color = color;
    }

    public bool IsUseParts()
    {
        if (m_State == PART_STATE.NOTUSE)
            return false;
        return true;
    }
	
    /// <summary>
    /// Helper finger number, 1 or 2, set by SetHelp; -1 means no helper. It is separate from
    /// fingerId, which tracks the touch.
    /// </summary>
    private int m_fingerID = -1;
	public void InitTouch(int ind)
    {
        fingerId = ind;
        Debug.Log("InitTouch");
    }

    public void TweenAlphaEnable(bool enabled)
    {
        m_tweenAlpha.enabled = enabled;
    }

    public void SetColor(Color color)
    {
    }

    public void SetBoxCollider(bool enabled)
    {
        m_collider.enabled = enabled;
    }

	public void SetScaleEnable(bool enabled)
	{
        if(enabled)
        {
            SetSprite(PlayMng.GunParts_Select);
            
            // From, to and style are set before the tween is enabled at the end of the method, so
            // the pulse runs 0.13 to 0.135 and back every 0.6 s.
            m_tweenScale.from = vSmall;
            m_tweenScale.to = vLarge;
            m_tweenScale.style = UITweener.Style.PingPong;
            m_tweenScale.duration = 0.6f;
        
            HideFinger();
        }
        else
        {
            SetSprite(PlayMng.GunParts_NonSelect);
            transform.localScale = vOrigin;
            ShowFinger();
        }
        m_tweenScale.enabled = enabled;
	}
	public void InitParts(PartsTable.PartsData data, string _gunName, bool isChange)
    {
        SetBoxCollider(true);
		
		// The object name carries the part number; SetPartState parses it as the id to register
		// and compares it with the tutorial part numbers.
		name				    = data.parts_no.ToString();
        m_sprite.sprite = PrefabCacheMng.InstantiateSprite(
            Singleton<StringMng>.Instance.Sum(new object[] { "Image/Gun/", data.gun_number, "/", data.image }),
                data.image);

        Vector3 size = new Vector3(2.21f, 1.25f, 2);
        m_sprite.transform.GetComponent<BoxCollider>().size = size;

        if(isChange)
        {
            SetNewPartsState();
        }
        // A colour of -1 leaves the glow colour unchanged.
        if (data.color != -1)
        {
            m_nColorIndex = data.color;
            SetGlowEffectColor(GetPartsGlowColor(m_nColorIndex));
        }
    }

    /// <summary>
    /// Indices past the end wrap once: with 9 colours, 11 becomes 2. This covers indices 0 to 17
    /// only.
    /// </summary>
    Color GetPartsGlowColor(int colorIndex)
    {
        int idx = colorIndex;
        if (colorIndex >= colors.Length)
        {
            idx = colorIndex - colors.Length;
        }
        colors[idx].a = 0.4f;
        return colors[idx];
    }
    public void SetNewPartsState()
    {
        SetPartState(PART_STATE.NOMAL);
        
        SetAnimation();
    }

    /// <summary>
    /// SELECTED registers the id and every other state unregisters it. Registration runs first and
    /// can complete a pair, so the assembly check may run before this part's sprite and scale
    /// change.
    /// </summary>
    void SetPartState(PART_STATE state)
    {
        m_State = state;
        if (m_State == PART_STATE.SELECTED)
        {
            PartGenerator.GetInstance().RegisterParts(int.Parse(name), true);
            SetColor(Color.yellow);
            SetScaleEnable(true);

            if (Singleton<PlayData>.Instance.m_bIsTutorial == true)
            {
                if (name.CompareTo(PartsMng.GetInstance().m_tutoTouchParts1.ToString()) == 0)
                {
                    HelperMng.GetInstance().HideFinger1();
                }
                else if (name.CompareTo(PartsMng.GetInstance().m_tutoTouchParts2.ToString()) == 0)
                {
                    HelperMng.GetInstance().HideFinger2();
                }
            }
        }
        else
        {
            PartGenerator.GetInstance().RegisterParts(int.Parse(name), false);
            SetColor(Color.white);
            SetScaleEnable(false);
            if (Singleton<PlayData>.Instance.m_bIsTutorial == true)
            {
                if (name.CompareTo(PartsMng.GetInstance().m_tutoTouchParts1.ToString()) == 0)
                {
                    HelperMng.GetInstance().ShowFinger1(transform);
                }
                else if (name.CompareTo(PartsMng.GetInstance().m_tutoTouchParts2.ToString()) == 0)
                {
                    HelperMng.GetInstance().ShowFinger2(transform);
                }
            }
        }
    }

    public void SetAnimation()
    {
        gameObject.GetComponentInChildren<Animator>().enabled = true;
    }

	private void On_TouchStart(Gesture gesture)
    {
        // IsChildOf is also true for the part's own transform, so touching either the part or a
        // child starts tracking.
        if (gesture.pickedObject != null && gesture.pickedObject.transform.IsChildOf(gameObject.transform))
        {
            fingerId = gesture.fingerIndex;
            PartGenerator.GetInstance().Kinematic(true);
        }
    }
    private void On_TouchUp(Gesture gesture)
    {
        // Only the finger that started on this part toggles it, and the id is cleared so a second
        // release does nothing.
        if (gesture.fingerIndex == fingerId)
        {
            fingerId = -1;
            Debug.Log("On_TouchUp");
            PartGenerator.GetInstance().Kinematic(true);
            if (m_State == PART_STATE.SELECTED)
            {
                SetPartState(PART_STATE.NOMAL);
            }
            else if (m_State == PART_STATE.NOMAL)
            {
                SetPartState(PART_STATE.SELECTED);  
            }
        }
    }

    /// <summary>
    /// Returning to NOMAL unregisters any earlier selection before the part is moved to the center
    /// and its tween aimed at the slot point.
    /// </summary>
    public void SetReady(Vector3 center, Vector3 point)
    {
        SetPartState(PART_STATE.NOMAL);
        PartGenerator.GetInstance().Kinematic(true);
        m_vPoint = point;
        transform.position = center;
        m_tweenPos.from = center;
        m_tweenPos.to = m_vPoint; 
        m_tweenPos.duration = 0.3f;
        m_tweenPos.ResetToBeginning();
        WarningEnable(false);
    }

    public void StartReadyAction()
    {
        PartGenerator.GetInstance().Kinematic(false);
		m_tweenPos.enabled = true;
        StartCoroutine(ShowEffectColor());
        // Set by SetHelp when the finger is meant to appear only after the entry tween.
        if (m_fingerShow)
        {
            StartCoroutine(ShowFirstFinger());
        }
    }

	IEnumerator ShowEffectColor()
	{
		// Waiting the tween's duration makes the glow appear when the part reaches its slot.
		yield return new WaitForSeconds(m_tweenPos.duration);
        m_PartsEffect.gameObject.SetActive(true);
	}

    Vector3 m_vPoint;

    public void RunAni()
    {
        m_assembleAni.SetActive(true);
    }

    public void WarningEnable(bool bEnalble)
    {
        m_warning.SetActive(bEnalble);
        if(bEnalble)
        {
            m_tweenWarning.ResetToBeginning();
            m_tweenWarning.enabled = bEnalble;
        }
    }

    /// <summary>
    /// Run as a coroutine: plays the warning tween for its full duration, then deselects the part,
    /// which unregisters it.
    /// </summary>
    public IEnumerator SelectToNoraml()
    {
        WarningEnable(true);
        yield return new WaitForSeconds(m_tweenWarning.duration);
        WarningEnable(false);
        SetPartState(PART_STATE.NOMAL);
        yield return null;
    }

    public TweenPosition m_tweenPos; 

    bool m_fingerShow;
    
    /// <summary>
    /// When bNowShow is false the finger is deferred to the next StartReadyAction.
    /// </summary>
    public void SetHelp(int _fingerID, bool bNowShow)
    {
        m_fingerID = _fingerID;
        if (bNowShow == true)
        {
            ShowFinger();
        }
        else
        {
            m_fingerShow = true;
        }
    }

    IEnumerator ShowFirstFinger()
    {
        yield return new WaitForSeconds(m_tweenPos.duration);
        ShowFinger();
    }

    /// <summary>
    /// Finger ids other than 1 or 2 show nothing.
    /// </summary>
    public void ShowFinger()
    {
        if (m_fingerID == 1)
            HelperMng.GetInstance().ShowFinger1(transform);
        else if (m_fingerID == 2)
            HelperMng.GetInstance().ShowFinger2(transform);
    }

    public void HideFinger()
    {
        if (m_fingerID == 1)
            HelperMng.GetInstance().HideFinger1();
        else if (m_fingerID == 2)
            HelperMng.GetInstance().HideFinger2();
    }

    public void DisableHelp()
    {   
        m_fingerID = -1;
        HideFinger();
        SetColor(Color.white);
    }
}
