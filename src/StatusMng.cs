using UnityEngine;

//! 
//! 스테이터스 관리
//! 
public class StatusMng : Singleton<StatusMng>
{
	public enum StatusType
	{
		RELOAD_SPEED = 0,	//! 장전 속도
		AIM_SPEED,			//! 조준 속도
		AIM_SIZE,			//! 조준점 작아지는 속도
		PART_SPEED,			//! 블록 부품 생성 속도
		
		MAX,
	}
	public int[] statusValue = new int[(int)StatusType.MAX];
	
	public int remainPoint { get; private set;}				//! 남은 포인트
	public bool remainFlag { get; private set;}				//! 남는 포인트 숫자 사용 아닌곳에서 포인트 반영시 UI가 바뀌지 않도록 처리한다.
	
	//! 초기값 설정
	public void SetValue( int _reloadSpeed, int _aimSpeed, int _aimSize, int _partSpeed, int _remainPoint)
	{
		statusValue[0] = _reloadSpeed;
		statusValue[1] = _aimSpeed;
		statusValue[2] = _aimSize;
		statusValue[3] = _partSpeed;

		remainPoint = _remainPoint;
		// remainFlag is true only when the starting points are positive, for example 3 gives true
		// and 0 gives false.
		if( remainPoint > 0 )
		{
			remainFlag = true;
		}
		else
		{
			remainFlag = false;
		}
	}
	/// <summary>
	/// Sets the four stats only; remainPoint and remainFlag keep their values.
	/// </summary>
	public void SetValue( CRemoteStatData_S data )
	{
		statusValue[0] = data.reload_speed;
		statusValue[1] = data.aim_speed;
		statusValue[2] = data.aim_size;
		statusValue[3] = data.parts_speed;
	}
	
	//! 시작값이 설정 되어 있는가?
	public bool IsInitPoint()
	{
		// All four stats at zero means no points have been spent yet.
		if( statusValue[0] == 0 && statusValue[1] == 0 && statusValue[2] == 0 && statusValue[3] == 0 )
			return true;
		return false;
	}
	
	//! 장전 속도 얻기
	public float GetReloadSpeed()		{	float fValue = statusValue[0];	return Singleton<ConstData>.Instance.Status_ReloadSpeed * fValue;	}

	//! 조준 속도 얻기
	public float GetAimSpeed()			{	return Singleton<ConstData>.Instance.Status_AimSpeed * statusValue[1];	}
	//! 조준점 크기 얻기
	public float GetAimSize()			{	return Singleton<ConstData>.Instance.Status_AimSize * statusValue[2];	}
	
	//! 부품 생성 시간 얻기
	public float GetPartSpeed()			{	return Singleton<ConstData>.Instance.Status_PartSpeed * statusValue[3];	}
	
	//! 남은 포인트 추가
	public void AddRemain( int addPoint )
	{
		// Set even for a zero or negative addPoint.
		remainFlag = true;
		remainPoint += addPoint;
	}
	
	//! 총 포인트 얻기
	public int GetTotalPoint()
	{
		int addValue = 0;
		for(int i = 0 ; i < statusValue.Length ; ++i )
			addValue += statusValue[i];
		return addValue + remainPoint;
	}
}
