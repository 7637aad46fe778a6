using UnityEngine;

/// <summary>
/// 조준 마커 (TargetMng.MarkerCurveList 의 곡선 프리팹에 붙는다). 움직임은 같은 오브젝트의 TweenPosition 이 맡고,
/// TargetMng.CheckSucess 가 이 마커의 위치로 명중을 잰다.
/// </summary>
public class Marker : MonoBehaviour
{
}
