using UnityEngine;

//-------------------------------------------------------------------
//@brief	게임에서 사용하는 Manager의 Base class
//-------------------------------------------------------------------
public class Manager : MonoBehaviour {
    /// <summary>
    /// Keeps the manager alive across scene loads.
    /// </summary>
    void Awake() {
        DontDestroyOnLoad(gameObject);
    }
}
