/*
 * Drives one enemy-side part sprite and the hand cue shown over it. SetData loads the part image,
 * puts the sprite and hand back at the positions captured in Awake, picks the delay before the
 * hand appears, and places the object at a target point with a tween back to its Awake position.
 * RunReadyAction plays that tween, and RunProcess then waits the delay and shows the hand unless
 * the enemy has died. DisableAction stops that wait and hides everything. A separate guide-mark
 * coroutine fades and spins a marker in, holds it, and fades it out.
 */
using UnityEngine;
using System.Collections;

public class EnemyParts : MonoBehaviour {
    public enum PARTS { TRIGGER, SQUEEZE, HANDLE, SLIDE }
    public SpriteRenderer m_sprite;

    /// <summary>
    /// Sprite and hand positions captured once in Awake; every SetData restores them so a reused
    /// part starts from the same layout.
    /// </summary>
    private Vector3 m_vInitPos;
    private Vector3 m_vInitPos2;

    public GameObject m_Hand;
    public TweenPosition m_tweenPos;

    public GameObject m_GuideMark;

    bool m_bIsLast;

    float m_hideTime;

    /// <summary>
    /// Position at Awake, used as the end point of every entry tween.
    /// </summary>
    Vector3 m_vBackup;

    Coroutine _HideAniRunCoroutine;

    /// <summary>
    /// Swaps the hand to its second image and turns on the sprite's own TweenPosition so the part
    /// starts moving once the hand has arrived.
    /// </summary>
    public void OnHandMoveEnd()
    {
        m_Hand.GetComponent<SpriteRenderer>().sprite = PrefabCacheMng.InstantiateSprite("Image/Gun/Gunslinger_Battle_UI_0062", "Gunslinger_Battle_UI_0062");
        m_sprite.gameObject.GetComponent<TweenPosition>().enabled = true;
    }

    [HideInInspector]
    public Coroutine shakeCoroutin { get; private set; }

    /// <summary>
    /// Starting again while a run is active does nothing, because shakeCoroutin is cleared only at
    /// the end of ShakeColor or when the part is disabled.
    /// </summary>
    public void StartShakeGuide()
    {
        if (shakeCoroutin == null)
        {
            shakeCoroutin = StartCoroutine(ShakeColor());
        }
    }
    /// <summary>
    /// Each 0.2 s phase is timed with realtimeSinceStartup, but the 2 s hold uses WaitForSeconds,
    /// which follows Time.timeScale. Mathf.Lerp clamps its t to 0..1, so alpha ends at exactly 1
    /// (then 0) and spin at 1.5 (then 0) even if fTime overshoots the duration.
    /// </summary>
    IEnumerator ShakeColor()
    {
        m_GuideMark.SetActive(true);
        float fTime = 0;
        float fdelta = Time.realtimeSinceStartup;
        float fDuration = 0.2f;
        Color backupColor = m_GuideMark.GetComponent<SpriteRenderer>().color;
        while (fTime < fDuration)
        {
            fTime += Time.realtimeSinceStartup - fdelta;
            backupColor.a = Mathf.Lerp(0f, 1f, fTime / fDuration);
            m_GuideMark.GetComponent<SpriteRenderer>().color = backupColor;
            m_GuideMark.GetComponent<Spin>().rotationsPerSecond.z = Mathf.Lerp(0,1.5f, fTime / fDuration);
            yield return null;
        }
        yield return new WaitForSeconds(2);

        fTime = 0;
        fdelta = Time.realtimeSinceStartup;
        backupColor = m_GuideMark.GetComponent<SpriteRenderer>().color;
        while (fTime < fDuration)
        {
            fTime += Time.realtimeSinceStartup - fdelta;
            backupColor.a = Mathf.Lerp(1f, 0, fTime / fDuration);
            m_GuideMark.GetComponent<SpriteRenderer>().color = backupColor;
            m_GuideMark.GetComponent<Spin>().rotationsPerSecond.z = Mathf.Lerp(1.5f, 0, fTime / fDuration);
            yield return null;
        }
        // Clearing the handle last lets the next StartShakeGuide start a fresh run.
        m_GuideMark.SetActive(false);
        shakeCoroutin = null;
    }
    
    void Awake()
    {
        m_GuideMark.SetActive(false);
        shakeCoroutin = null;

        m_vInitPos = m_sprite.transform.position;
        m_vInitPos2 = m_Hand.transform.position;
        
        if (m_bIsLast)
        {
            EnemyMng.GetInstance().SetState(EnemyMng.AI_ACTION_STATE.BULLET_LOADING);
        }
        // The hand stays hidden until HideAniRun finishes its wait.
        m_Hand.SetActive(false);
        m_vBackup = transform.position;
    }

    public void Disable()
    {
        gameObject.SetActive(false);
        m_Hand.SetActive(false);
        m_GuideMark.SetActive(false);
        // Deactivating the GameObject stops its coroutines, so the handle is cleared here or
        // StartShakeGuide would never run again.
        shakeCoroutin = null;
    }

    public void SetData(float time, int gunID, int partsID, bool bIsLast, Vector3 vTargetPos)
    {
        string strParts = Singleton<PartsTable>.Instance.GetPartsImage(gunID, partsID);
        m_sprite.transform.position = m_vInitPos;
        m_Hand.transform.position = m_vInitPos2;
        // The image path is "Image/Gun/", the gun's id from GunTable, "/", then the part image
        // name from PartsTable.
        m_sprite.sprite = PrefabCacheMng.InstantiateSprite(
            Singleton<StringMng>.Instance.Sum(new object[] { "Image/Gun/", Singleton<GunTable>.Instance.GetGun(gunID).m_gunID, "/", strParts }),
            strParts);

        // In the tutorial the shared tutorial delay replaces the time passed in.
        if (Singleton<PlayData>.Instance.m_bIsTutorial)
        {
            m_hideTime = Singleton<PlayData>.Instance.m_tutorialInvokeTime;
        }
        else
        {
            m_hideTime = time;
        }
        m_bIsLast = bIsLast;

        SetTween(vTargetPos);
    }

    /// <summary>
    /// The object jumps to the target and the tween is rewound, so enabling it later in
    /// RunReadyAction slides the part from the target back to its Awake position in 0.3 s.
    /// </summary>
    void SetTween(Vector3 vTargetPos)
    {
        transform.position = vTargetPos;
        m_tweenPos.from = vTargetPos;
        m_tweenPos.to = m_vBackup;
        m_tweenPos.duration = 0.3f;
        m_tweenPos.ResetToBeginning();
    }

    public void RunReadyAction()
    {
        m_tweenPos.enabled = true;
    }
    
    public void RunProcess()
    {
        // Starting a coroutine on an inactive object fails, so inactive parts never schedule the
        // hand.
        if (gameObject.activeInHierarchy == true)
        {
            _HideAniRunCoroutine = StartCoroutine(HideAniRun(m_hideTime));
        }
    }
    
    IEnumerator HideAniRun(float fTime)
    {
        yield return new WaitForSeconds(fTime);
        // Death is checked only after the wait, so a part whose enemy died during the delay never
        // shows its hand.
        if (EnemyMng.GetInstance().IsDeath() == false)
        {
            m_Hand.SetActive(true);
        }
    }

    public void DisableAction()
    {
        // The handle may be null if RunProcess never started the wait.
        if (_HideAniRunCoroutine != null)
        {
            StopCoroutine(_HideAniRunCoroutine);
        }
        Disable();
    }
}
