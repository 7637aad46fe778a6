/*
 * Reads the parts data file into one GunData per gun number, each holding that gun's parts keyed
 * by parts_no, and answers assembly and image queries against them. LoadData must run first: it
 * clears and rebuilds the whole table. While each row is added, the gun records the image of its
 * final part and of its aim part, and AddList counts the parts shown at the start. Lookups by an
 * unknown gun id give null, 0 or an empty string, but a part id must already exist in that gun's
 * list or the dictionary indexer throws.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using DocsPin;

public class PartsTable : Singleton<PartsTable>
{
    public class PartsData
    {
        public int id;
        public int gun_number;
        public int parts_no;
        public string stype;
        public int ableparts;
        public int result;
        public string image;
        public string sound_asm;
        public int action;
        public int color;

        public PartsData() { }
        
        /// <summary>
        /// Integer division puts a part in the start set only when parts_no is 100 to 199: 150 /
        /// 100 = 1 is true, while 99 gives 0 and 200 gives 2, both false.
        /// </summary>
        public bool IsFirstShow()
        {
            if(parts_no / FIRST_SHOW_PARTS == 1)
            {
                return true;
            }

            return false;
        }
        /// <summary>조합되었을때 y값은 0</summary>
        public bool IsLastParts()
        {
            // Both tests must hold, so parts_no 100 is never the last part even with result 0,
            // while 101 with result 0 is.
            if(parts_no > FIRST_SHOW_PARTS && result == 0)
            {
                return true;
            }
            return false;
        }
        public bool IsAimPart()
        {
            // Only parts_no exactly 3 is treated as the aim part, whatever its other columns hold.
            if(parts_no == 3)
            {
                return true;
            }

            return false;
        }
        public void PlaySoundAsm()
        {
            // A "-" in the sound column means the part plays no assembly sound; any other text is
            // passed to SoundMng as the sound name.
            if(!sound_asm.Equals("-"))
            {
                SoundMng.sharedManager.PlaySound(sound_asm);
            }
        }
    };

    public class GunData
    {
        /// <summary>
        /// Counts this gun's start-shown parts; it rises only through AddList and is never reset,
        /// because a reload builds new GunData objects.
        /// </summary>
        public int m_startCount;
        public string m_lastPartsImage;
        public string m_AimPartsImage;
        /// <summary>
        /// Keyed by parts_no, not the row id, because LoadData passes parts_no to AddList; a
        /// repeated parts_no within one gun makes Add throw.
        /// </summary>
        public Dictionary<int, PartsData> m_partsList = new Dictionary<int, PartsData>();

        public GunData() { }
        /// <summary>베이스 경로 + 총 이름으로 이미지 경로를 만든다.</summary>
        public string GetLastPartsImagePath(string GunName)
        {
            return Singleton<StringMng>.Instance.Sum( "Image/Gun/", GunName, "/", m_lastPartsImage);
        }
        public string GetAimSpritePath(string GunName)
        {
            return Singleton<StringMng>.Instance.Sum( "Image/Gun/", GunName, "/", m_AimPartsImage);
        }
        /// <summary> 데이터 리스트를 추가하고 초기 출력 파츠 카운트를 증가시킨다. </summary>
        public void AddList(int id, PartsData _partsData)
        {
            m_partsList.Add(id, _partsData);
            if(_partsData.IsFirstShow())
            {
                // The count rises only after Add succeeds, so a duplicate key that throws leaves
                // it unchanged.
                ++m_startCount;
            }
        }
        //for assembly
        //return - need action value
        public int CheckSumAble(int parts1, int parst2)
        {
            // Only parts1's row is consulted, so the order of the arguments matters: if part 5 has
            // ableparts 7 and result 12, CheckSumAble(5, 7) gives 12 and CheckSumAble(5, 8) gives
            // 0, the same value as DISABLE_ASM.
            if(m_partsList[parts1].ableparts == parst2)
            {
                return m_partsList[parts1].result;
            }
            //not action
            return 0;
        }
        /// <summary>조합 완료 되었는지 검사한다. true가 되면 마지막 파츠가 나타난다.</summary>
        public bool IsAssemComplete(int partsID)
        {
            // An ableparts of 0 marks a part that takes no further part, so assembly counts as
            // finished at it.
            if(m_partsList[partsID].ableparts == 0)
            {
                return true;
            }
            return false;
        }
        public string GetBulletLoadImage(bool isUp)
        {
            if(isUp)
            {
                // Parts 1 and 2 hold the two bullet-load images; a gun without those parts_no
                // throws here.
                return m_partsList[BULLETLOAD_UPPARTS].image;
            }
            return m_partsList[BULLETLOAD_DOWNPARTS].image;
        }

        public int GetActionValue(int partsID)
        {
            return m_partsList[partsID].action;
        }
    };
    public const int DISABLE_ASM = 0;
    /// <summary>
    /// Serves both as the divisor in IsFirstShow and as the lower bound in IsLastParts.
    /// </summary>
    public const int FIRST_SHOW_PARTS = 100;
    public const int BULLETLOAD_UPPARTS = 1;
    public const int BULLETLOAD_DOWNPARTS = 2;
    
    private Dictionary<int, GunData> m_gunList = new Dictionary<int, GunData>();

    public PartsTable() { }

    public void LoadData()
    {
        // Clearing first lets LoadData run again without Add throwing on gun numbers that already
        // exist.
        m_gunList.Clear();

        DocsData data = DocLoadMng.GetInstance().LoadData(DocLoadMng.DATAFILES.PartsTable);
        // If the file yields nothing, the table stays empty and every lookup falls back to its
        // default.
        if( data)
        {
            ArrayList Keys = data.getRowKeyList ();

            for( int i = 0; i < Keys.Count; ++i)
            {
                PartsData table = new PartsData();
                string key = Keys[i].ToString();

                // Each row key must be integer text, or int.Parse throws and the load stops
                // partway.
                table.id = int.Parse( key);
                table.gun_number    = data.get<int>( key, "gun_id");
                table.parts_no    = data.get<int>( key, "parts_no");
                table.stype         = data.get<string>( key, "stype");
                table.ableparts     = data.get<int>( key, "ableparts");
                table.result        = data.get<int>( key, "result");
                table.image         = data.get<string>( key, "image");
                table.sound_asm     = data.get<string>( key, "sound_asm");
                table.action        = data.get<int>( key, "action");
                table.color         = data.get<int>( key, "color");

                // A gun entry is created on the first row that names it; later rows for that gun
                // add to the same entry.
                if(!m_gunList.ContainsKey(table.gun_number))
                {
                    GunData gun = new GunData();
                    m_gunList.Add(table.gun_number, gun);
                }
                // If several rows of one gun qualify, the last one read sets the image.
                if(table.IsLastParts())
                {
                    m_gunList[table.gun_number].m_lastPartsImage = table.image;
                }
                if(table.IsAimPart())
                {
                    m_gunList[table.gun_number].m_AimPartsImage = table.image;
                }

                m_gunList[table.gun_number].AddList(table.parts_no, table);
            }
        }
    }

    public GunData GetGun(int gunID)
    {
        // Callers must check for null, since an unknown gun is not an error here.
        if(m_gunList.ContainsKey(gunID) == false) return null;

        return m_gunList[gunID];
    }
    /// <summary>각 총이 시작되면서 보여지는 파츠 카운트를 가져온다.</summary>
    public int GetStartPartsCount(int gunID)
    {
        if(m_gunList.ContainsKey(gunID))
        {
            return m_gunList[gunID].m_startCount;
        }
        return 0;
    }
    /// <summary>그 정보를 주어진 파츠 아이디로 파츠 이미지를 가져온다.</summary>
    public string GetPartsImage(int gunId, int partsId)
    {
        if(m_gunList.ContainsKey(gunId))
        {
            // Only the gun id is checked; an unknown partsId throws.
            return m_gunList[gunId].m_partsList[partsId].image;
        }
        return string.Empty;
    }
    public string GetGunImage(int gunId)
    {
        if(m_gunList.ContainsKey(gunId))
        {
            // Returns the bare image name; GunData.GetLastPartsImagePath builds the full path from
            // it.
            return m_gunList[gunId].m_lastPartsImage;
        }
        return string.Empty;
    }
    public string BulletLoadImageUP(int gunId, bool isUp)
    {
        if(m_gunList.ContainsKey(gunId))
        {
            return m_gunList[gunId].GetBulletLoadImage(isUp);
        }
        return string.Empty;
    }
}
