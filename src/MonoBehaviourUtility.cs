/*
 * Returns the cached manager; failing that, one found in the scene; failing that, a new GameObject
 * named after the type that carries it. The result is written back through ref.
 */
using UnityEngine;

//-------------------------------------------------------------------
//@brief	중복제거를 위한 MonoBehaviour 인스턴스 생성 함수
//-------------------------------------------------------------------
public static class MonoBehaviourUtility {
    public static T GetManager<T>(ref T manager) where T : MonoBehaviour 
    {
        // Unity's == null is also true for a destroyed object, which then gets replaced.
        if (manager == null) 
        {
            manager = (T)Object.FindObjectOfType(typeof(T));
            if (manager == null)
            {
                var obj = new GameObject(typeof(T).ToString());
                manager = (T)obj.AddComponent(typeof(T));
            }
        }
        return manager;
    }
}
