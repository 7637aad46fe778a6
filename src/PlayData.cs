using UnityEngine;

/// <summary>
/// Session-wide play state: result, tutorial flags, nickname, round and heart counts.
/// </summary>
public class PlayData : Singleton<PlayData> {

    public bool m_bIsWin;
    public MainUI.UITYPE m_curUI;
    public bool m_bIsTutorial;
    public int m_cartoonNum;
    public float m_tutorialInvokeTime = 0.5f;

    string m_UserNickName = string.Empty;
    int m_roundCount;

    //플레이어 그 하트수를 관리
    public int m_playerHeartCount;
    public int m_enemyHeartCount;

    public bool fightFollow      { get; private set; }
    public string nationalCode   { get; private set; }

    public PlayData() { }

    /// <summary>첫번째 시작 했을때 튜토리얼상태로 초기화</summary>
    public void SetTutorial()
    {
        m_bIsTutorial = true;
        // Sets the singleton's flag as well, which is the same field when this object is the
        // singleton instance.
        Singleton<PlayData>.Instance.m_bIsTutorial = true;
        Singleton<PlayerData>.Instance.SetTutorialPlayer();
        Singleton<AiTable>.Instance.SetTutorial();
    }
    /// <summary>등록된 닉네임을 로그인할때 검증해서 가져온다.</summary>
    public void RegUserName(string name)
    {
        m_UserNickName = name;
        // The nickname is stored before Login runs, so login code can read it through
        // GetUserNickName.
        Singleton<DBControllerRefer>.Instance.Login();
    }
    /// <summary>닉네임이 있는지 체크, 없으면 lang = 41</summary>
    public bool HaveNickName()
    {
        // An empty nickname means none is registered; the name is never null since it starts empty
        // and is reset to empty.
        if(m_UserNickName.CompareTo(string.Empty) == 0)
        {
            return false;
        }
        return true;
    }
    /// <summary>닉네임을 외부에서 참조하기위함. 적이랑 참조하기땜시</summary>
    public string GetUserNickName()
    {
        return m_UserNickName;
    }
    /// <summary>튜토리얼을 초기화 할때 UI를 튜토리얼처럼 표현하기위한 초기화 함수</summary>
    public void ResetTutorial()
    {
        m_cartoonNum = 0;
        m_UserNickName = string.Empty;
    }
    /// <summary>라운드를 가져오기위한 참조err함수</summary>
    public int GetRound()
    {
        return m_roundCount;
    }
    /// <summary>라운드가 증가되면 호출되서 라운드 증가</summary>
    public void AddRound()
    {
        m_roundCount++;
    }
    /// <summary>라운드 0으로 업데이트. 초기화용...</summary>
    public void ClearRound()
    {
        m_roundCount = 0;
    }
    ///<summary>매치 전적으로 하트를 초기화</summary>
    public void ResetHeart()
    {
        // Both sides start with the same heart count; for any play type other than those listed,
        // the counts keep their last values.
        if(PlayUI.m_playType == PlayUI.PLAY_TYPE.PVE)
        {
            // Requires AiTable's current level data to be set before an AI match starts.
            m_playerHeartCount = Singleton<AiTable>.Instance.m_curLevelData.m_winCount;
            m_enemyHeartCount = Singleton<AiTable>.Instance.m_curLevelData.m_winCount;
        }
        else if(PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP || PlayUI.m_playType == PlayUI.PLAY_TYPE.GHOST || PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW)
        {
            m_playerHeartCount = Singleton<ConstData>.Instance.PVP_HeartCount;      // own health
            m_enemyHeartCount = Singleton<ConstData>.Instance.PVP_HeartCount;       // enemy  health
        }
    }

    public void FightFollow(bool enable)
    {
        fightFollow = enable;
    }
    public void NationalCode(string code)
    {
        nationalCode = code;
    }

    public void GetNationalCode()
    {
        // only android
        AndroidMng.GetInstance().GetNationalCode();
    }
}
