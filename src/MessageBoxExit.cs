/*
 * Fades an exit confirmation in on enable. No fades it out and hides it; Yes fades it out and then
 * exits the game.
 */
using UnityEngine;
using System.Collections;

public class MessageBoxExit : MonoBehaviour
{
    void OnEnable()
    {
        GetComponent<TweenAlpha>().PlayForward();
    }

    public void OnNo()
    {
        StartCoroutine(HideNo());
    }

    IEnumerator HideNo()
    {
        GetComponent<TweenAlpha>().Play(false);
        yield return new WaitForSeconds(GetComponent<TweenAlpha>().duration);
        gameObject.SetActive(false);
    }

    IEnumerator HideYes()
    {
        GetComponent<TweenAlpha>().Play(false);
        yield return new WaitForSeconds(GetComponent<TweenAlpha>().duration);
        // The exit call waits until the fade-out has finished.
        GameMng.GetInstance().GameExit();
    }

    public void OnYes()
    {
        StartCoroutine(HideYes());

    }
}
