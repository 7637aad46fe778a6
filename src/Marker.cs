using UnityEngine;

/// <summary>
/// An aim marker (on the curve prefabs of TargetMng.MarkerCurveList). The TweenPosition on the same object moves it,
/// and TargetMng.CheckSucess measures a hit by this marker's position.
/// </summary>
public class Marker : MonoBehaviour
{
}
