/*
 * Scene singleton that collects the ids of selected parts. When a new registration brings the
 * count to two, it asks PartsMng whether the pair combines and unregisters both ids. It then
 * either signals failure (error sound, vibration, a battle record in PVP or FOLLOW play, and both
 * parts back to normal) or asks PartsMng to assemble them into the resulting part.
 */
using UnityEngine;
using System.Collections.Generic;

public class PartGenerator : MonoBehaviour {
    public GameObject PartsZone;
    public GunTouch[] PartsList;

    private static PartGenerator instance;

    private int m_parts1 = 0;
    private int m_parts2 = 0;

    /// <summary>
    /// The first call finds the scene instance and caches it; later calls return the cached one.
    /// </summary>
    public static PartGenerator GetInstance()
    {
        if (!instance)
        {
            instance = FindObjectOfType(typeof(PartGenerator)) as PartGenerator;
            if (!instance)
            {
                Debug.LogError("There needs to be one active PartGenerator script on a GameObject in your scene.");
            }
        }

        return instance;
    }
    
    public void Kinematic(bool bFlag)
    {
        for (int i = 0; i < PartsList.Length; ++i)
        {
        }
    }

    /// <summary>
    /// Used as a set of part ids; keys and values are the same id.
    /// </summary>
    private Dictionary<int, int> m_regPartsList = new Dictionary<int, int>();

    public void RegisterParts(int partsID, bool bIn, bool bCheckSum=true)
    {
        if (bIn == true)
        {
            // Duplicate adds and removals of absent ids return early without any check.
            if (m_regPartsList.ContainsKey(partsID))
            {
                // Not notify
                return;
            }
            m_regPartsList.Add(partsID, partsID);
        }
        else
        {
            if (m_regPartsList.ContainsKey(partsID) == false)
            {
                // Not notify
                return;
            }
            m_regPartsList.Remove(partsID);
        }

        // The check runs only when the count becomes two, and only if the caller allows it.
        if (m_regPartsList.Count == 2)
        {
            if(bCheckSum == true)
            {
                CheckSumAble();
            }
        }
    }

    private void CheckSumAble()
    {
        int cnt = 0;
        // The first id enumerated goes to m_parts2 and the second to m_parts1.
        foreach (KeyValuePair<int, int> i in m_regPartsList)
        {
            if (cnt == 0)
            {
                m_parts2 = i.Key;
                cnt++;
            }
            else
            {
                m_parts1 = i.Key;
            }
        }
        ProcessSumParts(PartsMng.GetInstance().CheckAssembleAble(m_parts1, m_parts2));
    }

    private void ProcessSumParts(int resultParts)
    {
        // Both ids are removed with the check turned off before PartsMng is called, so later
        // unregister requests for these ids return early.
        RegisterParts(m_parts1, false, false);
        RegisterParts(m_parts2, false, false);

        // A result of 0 means the pair does not combine.
        if (resultParts == 0)
        {
            if(PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP || PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW)
            {
                // 배틀 데이터 기록
                Singleton<DBControllerRefer>.Instance.SendBattleAction((int)BattleActionDataTables.BATTLE_ACTION_TYPE.PARTS_FAILURE, 0f, 0f);
            }

            SoundMng.sharedManager.PlaySound("Error");
            Singleton<VibrateMng>.Instance.Run(VibrateMng.TimeType.AssemFail);
            PartsMng.GetInstance().SetNoramlState(m_parts1, m_parts2);
        }
        else
        {
            PartsMng.GetInstance().AssembleParts(m_parts1, m_parts2, resultParts);
        }
    }

    /// <summary>
    /// Clears every id without running an assembly check.
    /// </summary>
    public void InitRegisterParts()
    {
        m_regPartsList.Clear();
    }
}
