/*
 * Observes the library's hack event from Start until OnDestroy, and logs the "message" entry of
 * each report as a warning.
 */
using UnityEngine;

using esLibs.Detector.Util;
using esLibs;

public class HackingEventMng : MonoBehaviour ,IHackEvent{
    /// <summary>
    /// Editor aid, drawn only while the object is selected: spheres mark the main camera's
    /// top-right corner on the near plane and bottom-right corner on the far plane.
    /// </summary>
    void OnDrawGizmosSelected()
    {

        Camera cam = Camera.main.GetComponent<Camera>();
        Vector3 pos = cam.ViewportToWorldPoint(new Vector3(1, 1, cam.nearClipPlane ));
        Gizmos.color = Color.yellow;
        Gizmos.DrawSphere(pos, 0.1f);

        pos = cam.ViewportToWorldPoint(new Vector3(1, 0, cam.farClipPlane ));
        Gizmos.color = Color.red;
        Gizmos.DrawSphere(pos, 0.1f);
    } 

    void Start()
    {
        Util.mHackEvent.attachObserver(this);
    }
	
    void OnDestroy()
    {
        Util.mHackEvent.detachObserver(this);
    }

    public void onAttackHacking(esHashtable data)
    {
        if (data == null) return;

        string message = data.get<string>("message");

        Debug.LogWarning(message);
    }
}
