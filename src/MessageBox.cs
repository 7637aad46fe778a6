/*
 * Shows a popup message with either an OK button or YES/NO buttons, optionally naming a receiver
 * object and method. Close fades the box out; if sending is armed, it calls that method through
 * SendMessage, then hides the box.
 */
using UnityEngine;
using System.Collections;

public class MessageBox : UiBase
{
    public UILabel m_Label;
    public GameObject m_ButtonOK;
    public GameObject m_ButtonYES;
    public GameObject m_ButtonNO;

    bool    m_bSendMessage;
    GameObject  m_ReciveGO;
    string  m_Method;

    public void ShowMessageBox(string str)
    {
        m_Label.text = str;

        gameObject.SetActive(true);

        m_ButtonOK.gameObject.SetActive(true);
        m_ButtonYES.gameObject.SetActive(false);
        m_ButtonNO.gameObject.SetActive(false);
    }
    public void ShowMessageBox(string str, GameObject go, string method)
    {
        m_Label.text = str;
        m_ReciveGO = go;
        m_Method = method;

        gameObject.SetActive(true);

        m_ButtonOK.gameObject.SetActive(true);
        m_ButtonYES.gameObject.SetActive(false);
        m_ButtonNO.gameObject.SetActive(false);
        // Set after SetActive, because activating the box runs OnEnable, which clears the flag.
        m_bSendMessage = true;
    }

    public void ShowMessageBoxYESNO(string str, GameObject go, string method)
    {
        m_ReciveGO = go;
        m_Method = method;
        m_Label.text = str;

        gameObject.SetActive(true);

        m_ButtonOK.gameObject.SetActive(false);
        m_ButtonYES.gameObject.SetActive(true);
        // The flag stays cleared here, so the callback is sent only if OnYes arms it.
        m_ButtonNO.gameObject.SetActive(true);
    }

    void OnEnable()
    {
        GetComponentInParent<UiBase>().OnEnable();

        m_bSendMessage = false;
        GetComponent<TweenAlpha>().PlayForward();
    }

    public void OnClose()
    {
        StartCoroutine(Close());
    }
    public void OnYes()
    {
        m_bSendMessage = true;
        StartCoroutine(Close());
    }

    IEnumerator Close()
    {
        GetComponent<TweenAlpha>().Play(false);
        // Waits out the fade before calling back, and skips the call when the receiver has been
        // destroyed or is null.
        yield return new WaitForSeconds(GetComponent<TweenAlpha>().duration);

        if (m_bSendMessage)
        {
            if (m_ReciveGO)
                m_ReciveGO.SendMessage(m_Method);
        }

        gameObject.SetActive(false);
    }
}
