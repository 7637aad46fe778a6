/*
 * Holds the gun catalogue loaded from the gun document, plus the player's owned guns and their
 * levels, all in public dictionaries on one singleton. LoadData fills m_gunList by gun ID and
 * m_gunIndex by row position. SetHaveGun fills m_haveList and m_gunLevel, either from server data
 * or from single grants. Lookups, damage totals, image paths and sounds all read m_gunList, so
 * LoadData must run before them. A missing ID gives null, -1, an empty string or false, mostly
 * after logging an error. The nested GunData row carries each gun's stats, sound names and a
 * builder for its info text.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using esLibs;
using TAP;
using TAP.Player;

public class GunTable : Singleton<GunTable> {

    /// <summary>
    /// Gun rows by gun ID, rebuilt from scratch by each LoadData call.
    /// </summary>
    public readonly Dictionary<int, GunData> m_gunList = new Dictionary<int, GunData>();

    /// <summary>
    /// Owned gun IDs, each stored as both key and value; only key presence is read, by HaveGun and
    /// SetHaveGun.
    /// </summary>
    public readonly Dictionary<int, int> m_haveList = new Dictionary<int, int>();
    /// <summary>
    /// Level per owned gun ID; the setters only change IDs already present, and GetGunLevel returns
    /// 0 for the rest.
    /// </summary>
    public readonly Dictionary<int, int> m_gunLevel = new Dictionary<int, int>();

    /// <summary>
    /// Maps row position 0..N-1, in load order, to gun ID, so a random position picks a random
    /// catalogue gun.
    /// </summary>
    public readonly Dictionary<int, int> m_gunIndex = new Dictionary<int, int>();

    /// <summary>
    /// Unknown IDs are ignored, so a gun must first be registered through SetHaveGun before its
    /// level can be set.
    /// </summary>
    public void SetGunLevel(int gunID, int level)
    {
        if (m_gunLevel.ContainsKey(gunID))
        {
            m_gunLevel[gunID] = level;
        }
    }

    /// <summary>
    /// Adds per-level damage times level to the base and rounds to the nearest int: base 10, 1.25
    /// per level at level 3 gives 10 + 3.75 = 13.75, which becomes 14.
    /// </summary>
    public static int GetTotalGunDamageRound( int nDamage, float fLeveupDamage, int nLevel )
    {
        return Mathf.RoundToInt( nDamage + fLeveupDamage * nLevel);
    }

    /// <summary>
    /// Has the same effect as SetGunLevel: it writes only when the ID already has an entry in
    /// m_gunLevel.
    /// </summary>
    public void AllUpdateGunLevel(int gunID, int level)
    {
        if (m_gunLevel.ContainsKey(gunID))
        {
            m_gunLevel[gunID] = level;
        }
    }

    /// <summary>
    /// An unowned gun and a known gun at level 0 both return 0, so the result alone cannot tell
    /// them apart.
    /// </summary>
    public int GetGunLevel(int gunID)
    {
        if (m_gunLevel.ContainsKey(gunID))
            return m_gunLevel[gunID];
        else
            return 0;
    }

    /// <summary>
    /// Replaces ownership wholesale, so guns absent from gun_list lose both ownership and level.
    /// The dictionary's keys are ignored and entries are deduplicated by gun_id; the first entry
    /// seen for a repeated gun_id supplies its level.
    /// </summary>
    public void SetHaveGun(Dictionary<int, CRemoteGunData_S> gun_list)
    {
        m_gunLevel.Clear();
        m_haveList.Clear();
        Dictionary<int, CRemoteGunData_S>.Enumerator enumerator = gun_list.GetEnumerator();
        while (enumerator.MoveNext())
        {
            if (m_haveList.ContainsKey(enumerator.Current.Value.gun_id))
                continue;

            m_haveList.Add(enumerator.Current.Value.gun_id, enumerator.Current.Value.gun_id);
            m_gunLevel.Add(enumerator.Current.Value.gun_id, enumerator.Current.Value.gun_level);
        }
    }

    /// <summary>
    /// Grants one gun. An already owned ID is left untouched and keeps its level, while a newly
    /// owned gun with no level entry starts at level 0.
    /// </summary>
    public void SetHaveGun(int id)
    {
        if (m_haveList.ContainsKey(id))
            return;

        m_haveList.Add(id, id);
        if (!m_gunLevel.ContainsKey(id))
        {
            m_gunLevel.Add(id, 0);
            m_gunLevel[id] = GetGunLevel(id);
        }
    }

    public bool HaveGun(int gunID)
    {
        if (m_haveList.ContainsKey(gunID))
            return true;

        return false;
    }

    /// <summary>
    /// Clears both catalogue dictionaries and refills them from the gun document; if the document
    /// fails to load, they stay empty. Row keys must parse as ints, and a repeated gun ID makes
    /// Dictionary.Add throw partway through the load.
    /// </summary>
    public void LoadData() {
        m_gunList.Clear();
        m_gunIndex.Clear();

        DocsPin.DocsData docs = DocLoadMng.GetInstance().LoadData( DocLoadMng.DATAFILES.GunTable );
        // Position counter for m_gunIndex; it advances once per stored row.
        int nIndex = 0;
        if (docs) {
            System.Collections.ArrayList keys = docs.getLocalizeRowKeyList();

            // The four curve column names are built once from "aim_graph" with 1 to 4 through
            // StringMng.Sum, and are reused for every row.
            string[] sGraph = new string[4];
            for (int nCnt = 0; nCnt < 4; ++nCnt)
                sGraph[nCnt] = StringMng.Instance.Sum("aim_graph", nCnt + 1);

            for (int i = 0; i < keys.Count; ++i) {
                GunData data = new GunData();

                string key = keys[i].ToString();
                data.m_gunID = int.Parse(key);
                data.m_gunNum = docs.get<int>(key, "gunNo");
                data.m_gunType = docs.get<int>(key, "gunType");
                data.m_skinNum = docs.get<int>(key, "skinNo");

                data.m_name = docs.get<string>(key, "name");
                data.sound_reload = docs.get<string>(key, "sound_reload");
                data.sound_cock = docs.get<string>(key, "sound_cock");
                data.sound_fire = docs.get<string>(key, "sound_fire");
                data.aim_type = docs.get<int>(key, "aim_type");
                data.aim_time = docs.get<float>(key, "aim_time");
                data.aim_size = docs.get<float>(key, "aim_size");
                data.reload_time = docs.get<float>(key, "reload_time");
                data.explain = docs.get<string>(key, "gun_explain");

                data.parts_speed = docs.get<float>(key, "parts_speed");
                data.aimSpeed_desc = docs.get<float>(key, "aimSpeed_desc");
                data.reloadSpeed_desc = docs.get<float>(key, "reloadSpeed_desc");
                data.aimRatio_desc = docs.get<float>(key, "aimRatio_desc");
                data.partsSpeed_desc = docs.get<float>(key, "partsSpeed_desc");

                data.m_AddpartsMoveSpeed = docs.get<float>(key, "add_partmove_speed");
                data.m_AddreloadSpeed = docs.get<float>(key, "add_reload_speed");
                data.m_AddaimSpeed = docs.get<float>(key, "add_aimmove_speed");
                data.m_AddaimSize = docs.get<float>(key, "add_aim_size");
                data.m_AddsetupSpeed = docs.get<float>(key, "add_setup_speed");
                data.m_goldUp = docs.get<int>(key, "gold_up");
                data.m_rpUp = docs.get<int>(key, "rp_up");
                data.m_rpDown = docs.get<int>(key, "rp_down");

                // Only the exact value 1 marks a gun premium; 0, 2 or any other value reads as not
                // premium.
                int nPremium = docs.get<int>(key, "premium");
                if (nPremium == 1)
                    data.m_premium = true;
                else
                    data.m_premium = false;

                // curveUse[n] reads the column built for n + 1, so index 0 takes the first
                // aim_graph column.
                for (int nCnt = 0; nCnt < 4; ++nCnt) {
                    data.curveUse[nCnt] = docs.get<bool>(key, sGraph[nCnt]);
                }

                data.m_baseDamage = docs.get<int>(key, "base_damage");
                data.m_levelup_damage = docs.get<float>(key, "levelup_damage");

                // The catalogue entry and the position entry are added together, so both
                // dictionaries hold the same number of guns after a load.
                m_gunList.Add(data.m_gunID, data);
                m_gunIndex.Add(nIndex, data.m_gunID);
                nIndex++;

            }
        }
    }

    /// <summary>
    /// A missing ID logs an error and yields null, which callers must handle before dereferencing.
    /// </summary>
    public GunData GetGun(int gunID) {
        if (m_gunList.ContainsKey(gunID))
            return m_gunList[gunID];

        Debug.LogError("GunTable.GetGun id not found. id = " + gunID);
        return null;
    }

    /// <summary>
    /// Returns -1 for a missing ID, after logging.
    /// </summary>
    public int GetGunNo(int gunID) {
        if (m_gunList.ContainsKey(gunID))
            return m_gunList[gunID].m_gunNum;

        Debug.LogError("GunTable.GetGunNo id not found. id = " + gunID);
        return -1;
    }

    public int GetGunType(int gunID) {
        if (m_gunList.ContainsKey(gunID))
            return m_gunList[gunID].m_gunType;

        Debug.LogError("GunTable.GetGunType id not found. id = " + gunID);
        return -1;
    }
    
    /// <summary>
    /// Unlike the other lookups, a missing ID returns false here without logging anything.
    /// </summary>
    public bool IsPremium(int gunID) {
        if (m_gunList.ContainsKey(gunID))
            return m_gunList[gunID].m_premium;

        return false;
    }

    public string GetGunName(int gunID) {
        if (m_gunList.ContainsKey(gunID))
            return m_gunList[gunID].m_name;

        Debug.LogError("GunTable.GetGunName id not found. id = " + gunID);
        return string.Empty;
    }

    public string GetGunDesc(int gunID) {
        if (m_gunList.ContainsKey(gunID))
            return m_gunList[gunID].explain;

        Debug.LogError("GunTable.GetGunDesc id not found. id = " + gunID);
        return string.Empty;
    }

    /// <summary>
    /// The path comes from GunData.GetGunImagePath; a missing ID gives an empty string.
    /// </summary>
    public string GetGunImagePath(int gunID) {
        if (m_gunList.ContainsKey(gunID))
            return m_gunList[gunID].GetGunImagePath();
            
        Debug.LogError("GunTable.GetGunDesc id not found. id = " + gunID);
        return string.Empty;
    }

    public string GetGunImageName(int gunID) {
        if (m_gunList.ContainsKey(gunID))
            return m_gunList[gunID].GetGunImageName();
            
        Debug.LogError("GunTable.GetGunDesc id not found. id = " + gunID);
        return string.Empty;
    }

    /// <summary>
    /// Chooses whose gun to play from the play type: in PVE, the current AI level's gun; in every
    /// other mode, the gun stored in PvpData. It then plays that gun's cock sound.
    /// </summary>
    public void RunLoadSound() {
        int nGunID;
        if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVE) {
            nGunID = AiTable.Instance.m_curLevelData.m_aiGunID;
        }
        else {
            nGunID = PvpData.Instance.m_gunData.m_gunID;
        }

        if (m_gunList.ContainsKey(nGunID)) {
            m_gunList[nGunID].PlaySound_Cock();
        }
        else {
            Debug.LogError("GunTable.RunLoadSound id not found. id = " + nGunID);
        }
    }

    /// <summary>
    /// Makes the same gun choice as RunLoadSound, but plays the fire sound.
    /// </summary>
    public void RunShootFire() {
        int nGunID;
        if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVE) {
            nGunID = AiTable.Instance.m_curLevelData.m_aiGunID;
        }
        else {
            nGunID = PvpData.Instance.m_gunData.m_gunID;
        }

        if (m_gunList.ContainsKey(nGunID)) {
            m_gunList[nGunID].PlaySound_Fire();
        }
        else {
            Debug.LogError("GunTable.RunShootFire id not found. id = " + nGunID);
        }
    }

    /// <summary>
    /// Draws a position with Next(0, Count) and maps it through m_gunIndex to a gun ID. When that
    /// position is absent, as with an empty table, it logs and returns 1010 instead.
    /// </summary>
    public int GetMiniGameGunID()
    {
        int nIndex = Util.Instance.GetRandom().Next(0, m_gunIndex.Count);
        if (m_gunIndex.ContainsKey(nIndex))
        {
            return m_gunIndex[nIndex];
        }
        else {
            Debug.LogErrorFormat("GunTable.GetMiniGameGun id Error. id = {0}", nIndex );
            return 1010;
        }
    }

    /// <summary>
    /// One gun row as read by LoadData: identity, sound names, aim and reload values, bonus stats,
    /// damage and display text.
    /// </summary>
    public class GunData {
        public int m_gunID;
        public int m_gunNum;
        public int m_skinNum;

        public int m_gunType; //USEPON_TYPE

        public string m_name;

        public string sound_reload;
        public string sound_cock;
        public string sound_fire;
        
        public int aim_type;

        public float aim_time;
        public float aim_size;
        public float reload_time;

        /// <summary>
        /// One flag per aim_graph column, indexed 0 to 3.
        /// </summary>
        public bool[] curveUse = new bool[4];

        public string explain;
        public float parts_speed;

        public float aimSpeed_desc;
        public float reloadSpeed_desc;
        public float aimRatio_desc;
        public float partsSpeed_desc;

        public bool m_premium;
        public float m_AddpartsMoveSpeed;

        public float m_AddreloadSpeed;
        public float m_AddaimSpeed;
        public float m_AddaimSize;
        public float m_AddsetupSpeed;
        public int m_goldUp;
        public int m_rpUp;
        public int m_rpDown;

        public int m_baseDamage;
        /// <summary>
        /// Damage added per gun level; GetTotalMyDamage combines it with m_baseDamage.
        /// </summary>
        public float m_levelup_damage;

        public float GetAddPartMoveSpeed() {
		    return m_AddpartsMoveSpeed;
	    }

	    public float GetAddReloadTime() {
		    return m_AddreloadSpeed;
	    }

	    public float GetAddAimTime() {
		    return m_AddaimSpeed;
	    }

	    public float GetAddAimSize() {
		    return m_AddaimSize;
        }
        
        public float GetSetupSpeed() {
		    return m_AddsetupSpeed;
	    }

	    /// <summary>
	    /// Turns the whole-number value in gold_up into a fraction: 25 becomes 0.25.
	    /// </summary>
	    public float GetAddGoldRate() {
		    return m_goldUp * 0.01f;
	    }

	    /// <summary>
	    /// True only for IDs strictly above 4000, so ID 4000 itself returns false.
	    /// </summary>
	    public bool IsSniperGun() {
            if (m_gunID > 4000)
                return true;

			return false;
	    }

        public void PlaySound_Cock() {
            SoundMng.sharedManager.PlaySound(sound_cock);
        }

        public void PlaySound_Fire() {
            SoundMng.sharedManager.PlaySound(sound_fire);
        }

        /// <summary>
        /// Unlike the other sounds, the miss sound name is fixed rather than read from the row, and
        /// it is passed a delay of 0.2.
        /// </summary>
        public void PlaySound_Miss() {
            SoundMng.sharedManager.PlaySoundDelay("miss_fire", 0.2f);
        }

        public void PlaySound_Reload() {
            SoundMng.sharedManager.PlaySound(sound_reload);
        }

        /// <summary>
        /// Passes the "Image/Gun/" prefix, the gun ID, a slash and the PartsTable image name to
        /// StringMng.Sum; that image name is the same one GetGunImageName returns.
        /// </summary>
        public string GetGunImagePath() {
            return StringMng.Instance.Sum("Image/Gun/", m_gunID, "/", PartsTable.Instance.GetGunImage(m_gunID));
        }

        public string GetGunImageName() {
            return PartsTable.Instance.GetGunImage(m_gunID);
        }

        /// <summary>
        /// Uses the level from GunTable, which is 0 for a gun not in m_gunLevel, so such a gun
        /// reports base damage only.
        /// </summary>
        public int GetTotalMyDamage() {
            return GunTable.GetTotalGunDamageRound(m_baseDamage, m_levelup_damage, GunTable.Instance.GetGunLevel(m_gunID));
        }

	    /// <summary>
	    /// With simple set, returns only the bonus-stat block, which is empty when every bonus is
	    /// zero. Otherwise it puts the preset count, the four _desc values and base damage first,
	    /// and adds the description at the end.
	    /// </summary>
	    public string GetGunInpo( bool simple ) {
		    bool add = false;
		    string str = string.Empty;

		    // Fractional bonuses are shown as whole percents: 0.15 becomes Mathf.Round(15) = 15
		    // before it goes into the localized line.
		    if (m_AddpartsMoveSpeed != 0.0f) {
			    add = true;

			    float val = Mathf.Round(m_AddpartsMoveSpeed * 100.0f);
                str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1130, val.ToString()), "\n");
		    }

		    if (m_AddaimSize != 0.0f) {
			    add = true;

			    float val = Mathf.Round(m_AddaimSize * 100.0f);
                str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1131, val.ToString()), "\n");
		    }

		    if (m_AddaimSpeed != 0.0f) {
			    add = true;

			    float val = Mathf.Round(m_AddaimSpeed * 100.0f);
                str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1132, val.ToString()), "\n");
		    }

		    if (m_AddreloadSpeed != 0.0f) {
			    add = true;

			    float val = Mathf.Round(m_AddreloadSpeed * 100.0f);
                str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1155, val.ToString()), "\n");
		    }

		    if (m_AddsetupSpeed != 0.0f) {
			    add = true;

			    float val = Mathf.Round(m_AddsetupSpeed * 100.0f);
                str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1128, val.ToString()), "\n");
		    }

		    // The rp and gold bonuses are ints and are passed unscaled.
		    if (m_rpDown != 0.0f) {
			    add = true;

            str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1127, m_rpDown), "\n");
		    }

		    if (m_rpUp != 0.0f) {
			    add = true;

                str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1129, m_rpUp), "\n");
		    }

		    if (m_goldUp != 0.0f) {
			    add = true;

                str += StringMng.Instance.Sum(" -", StringMng.Instance.Get(1133, m_goldUp), "\n");
            }

		    // The header line is prepended only when at least one bonus line was written.
		    string strAdd = string.Empty;
		    if (add) {
                strAdd = StringMng.Instance.Sum( StringMng.Instance.Get(1027), "\n", str);	//추가스탯
		    }

		    if (simple)
			    return strAdd;

            return StringMng.Instance.Sum( 
                StringMng.Instance.Get(1031), "  +", PartsTable.Instance.GetStartPartsCount(m_gunID), "\n",	    //프리셋
                StringMng.Instance.Get(1032), "  +", aimSpeed_desc, "\n",	    //조준 속도
                StringMng.Instance.Get(1033), "  +", reloadSpeed_desc, "\n",	//총알 장전
                StringMng.Instance.Get(1034), "  +", aimRatio_desc, "\n",	    //조준 영역
			    StringMng.Instance.Get(1073), "  +", partsSpeed_desc, "\n",	//부품 이동 속도
				StringMng.Instance.Get(1148, m_baseDamage), "\n",	//공격력
                strAdd,										                    //추가 스탯
			    StringMng.Instance.Get(1035), "   ",	                    //무기 설명
			    explain );
	    }
    }
}
