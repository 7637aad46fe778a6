/*
 * Places tutorial pointer fingers over scene objects and animates them. ShowFinger maps a world
 * position through the main camera into screen space, then back out through the UI camera, and
 * restarts a position tween and a scale tween from there. HideFinger stops both tweens and hides
 * the finger.
 */
using UnityEngine;

public class HelperMng : MonoBehaviour {
    private static HelperMng instance;
    public Camera m_mainCamera;
    public Camera m_uiCamera;
    public GameObject m_Finger1;
    public GameObject m_Finger2;

    /// <summary>
    /// Added to the computed start position to get the position tween's end point.
    /// </summary>
    Vector3 vecTo = new Vector3(-10.4f, 15.3f, 0);

    public static HelperMng GetInstance() {
        if (!instance) {
            instance = FindObjectOfType(typeof (HelperMng)) as HelperMng;

            if (!instance) {
                Debug.LogError("There needs to be one active HelperMng script on a GameObject in your scene.");
            }
        }

        return instance;
    }

    public void DisableFinger(){
        m_Finger1.SetActive(false);
        m_Finger2.SetActive(false);
    }

    public void ShowFinger1( Transform target ){
        ShowFinger( target, m_Finger1 );
    }

    public void ShowFinger2( Transform target ){
        ShowFinger( target, m_Finger2 );
    }

    void ShowFinger( Transform target, GameObject finger ){
        var _pos =  m_mainCamera.WorldToScreenPoint( target.position );
        finger.transform.position = m_uiCamera.ScreenToWorldPoint( _pos );
        Vector3 from = finger.transform.localPosition;
        // Shifts the start right by half the sprite width and down by half its height plus 20, so
        // a 40 by 60 sprite moves 20 right and 50 down.
        from.x += finger.GetComponent<UISprite>().localSize.x * 0.5f;
        from.y -= finger.GetComponent<UISprite>().localSize.y * 0.5f + 20;
        finger.GetComponent<TweenPosition>().from = from;
        finger.GetComponent<TweenPosition>().to = from + vecTo;
        finger.GetComponent<TweenPosition>().enabled = true;
        // Restarting both tweens makes a repeated show replay from the new start point.
        finger.GetComponent<TweenPosition>().ResetToBeginning();
        finger.GetComponent<TweenScale>().enabled = true;
        finger.GetComponent<TweenScale>().ResetToBeginning();
        finger.SetActive( true );
    }

    public void HideFinger1(){
        HideFinger( m_Finger1 );
    }

    public void HideFinger2(){
        HideFinger( m_Finger2 );
    }

    public void HideFinger( GameObject finger ){
        finger.GetComponent<TweenPosition>().enabled = false;
        finger.GetComponent<TweenScale>().enabled = false;
        finger.SetActive( false );
    }
}
