/*
 * Loads grade rows from a docs data file into a list sorted by point, then maps a PvP score to a
 * grade by finding the band between consecutive accum_point values. LoadData must run before any
 * lookup, and the bands hold only when accum_point rises in the same order as point. The index,
 * name and sprite lookups treat the last grade as open-ended, while the progress string and rate
 * give an empty string or 1.0 there.
 */
using System.Collections;
using System.Collections.Generic;
using DocsPin;
using UnityEngine;

public class GradeTable : Singleton<GradeTable>
{
    /// <summary>
    /// nNo is the row key parsed as an integer; nAccumPoint is the score at which the grade begins.
    /// </summary>
    public struct GradeData
    {
        public int nNo;
        public int nPoint;
        public int nAccumPoint;
        public string name;
        public string sprite_name;
    }

    public readonly List<GradeData> m_gradeList = new List<GradeData>();

    public void LoadData()
    {
        // Clearing first makes a reload replace the rows; if the file does not load, the list
        // stays empty.
        m_gradeList.Clear();
        DocsData docsData = DocLoadMng.GetInstance().LoadData(DocLoadMng.DATAFILES.GradeTable);
        if( docsData )
        {
            ArrayList keyList = docsData.getLocalizeRowKeyList();
            for( int i = 0; i < keyList.Count; ++i )
            {
                string key = "" + keyList[i];
                GradeData gradeData = default(GradeData);
                // Row keys must be integer strings; int.Parse throws otherwise.
                gradeData.nNo = int.Parse( key );
                gradeData.nPoint = docsData.get<int>(key, "point");
                gradeData.nAccumPoint = docsData.get<int>(key, "accum_point");
                gradeData.sprite_name = docsData.get<string>(key, "sprite_name");
                gradeData.name = docsData.get<string>(key, "name");
                m_gradeList.Add(gradeData);
            }

            m_gradeList.Sort((GradeData a, GradeData b) => { return a.nPoint.CompareTo(b.nPoint); });
        }
    }

	// 현재 등급에 맞는 인덱스를 알려준다
    public int GetGradeIndex(int nPvpCount)
    {
        // Finds i with accum[i] <= score < accum[i+1]: with accum 0, 100, 300 a score of 150
        // returns the second grade's nNo. Scores at or above the last accum get the last grade;
        // scores below the first give -1.
        for (int i = 0; i < m_gradeList.Count - 1; ++i)
        {
            int lower = m_gradeList[i].nAccumPoint;
            int upper = m_gradeList[i + 1].nAccumPoint;
            if (lower <= nPvpCount && nPvpCount < upper)
            {
                return m_gradeList[i].nNo;
            }
        }
        if (nPvpCount >= m_gradeList[m_gradeList.Count - 1].nAccumPoint)
        {
            return m_gradeList[m_gradeList.Count - 1].nNo;
        }

        return -1;
    }

	// 현재 등급에 맞는 인덱스의 스프라이트 이름을 알려준다
	public string GetGradeSpriteNameIndex(int nIndex)
    {
        // Matches on nNo, the value GetGradeIndex returns, not on list position.
        for (int i = 0; i < m_gradeList.Count; ++i)
        {
            if (m_gradeList[i].nNo == nIndex)
            {
                return m_gradeList[i].sprite_name;
            }
        }

        return string.Empty;
    }

	// 현재 점수에 맞는 등급 이름을 알려준다
    public string GetGradeName( int nPvpCount )
    {
        for (int i = 0; i < m_gradeList.Count - 1; ++i)
        {
            int lower = m_gradeList[i].nAccumPoint;
            int upper = m_gradeList[i + 1].nAccumPoint;
            if (lower <= nPvpCount && nPvpCount < upper)
            {
                return m_gradeList[i].name;
            }
        }
        // The count check lets an empty list return an empty string.
        if (m_gradeList.Count > 0 && nPvpCount >= m_gradeList[m_gradeList.Count - 1].nAccumPoint)
        {
            return m_gradeList[m_gradeList.Count - 1].name;
        }

        return string.Empty;
    }

	// 현재 점수의 다음 등급과의 점수 차이를 알려준다
	public string GetGradeExpString(int nPvpCount)
	{
		for (int i = 0; i < m_gradeList.Count - 1; ++i)
		{
			int lower = m_gradeList[i].nAccumPoint;
			int upper = m_gradeList[i + 1].nAccumPoint;
			if (lower <= nPvpCount && nPvpCount < upper)
			{
                // For band 100..300 and score 150 this passes 50, "/" and 200 to StringMng.Sum;
                // the last grade returns an empty string.
                return StringMng.Instance.Sum(nPvpCount - lower, "/", upper - lower);
			}
		}
		
		return string.Empty;
	}

	// 현재 점수의 다음 등급과의 점수 차이 퍼센트를 알려준다
    public float GetGradeExpRate(int nPvpCount)
    {
        for (int i = 0; i < m_gradeList.Count - 1; ++i)
        {
            int lower = m_gradeList[i].nAccumPoint;
            int upper = m_gradeList[i + 1].nAccumPoint;
            if (lower <= nPvpCount && nPvpCount < upper)
            {
                // Fraction through the band: (150 - 100) / (300 - 100) = 0.25, with the float cast
                // avoiding integer division. The last grade and scores below the first report 1.0.
                return (float)(nPvpCount - lower) / (upper - lower);
            }
        }

        return 1.0f;
    }

	// 현재 점수에 맞는 등급 스프라이트 이름을 알려준다
	public string GetGradeSpriteName(int nPvpCount)
	{
		// Same banding as GetGradeIndex, returning the sprite name.
		for (int i = 0; i < m_gradeList.Count - 1; ++i)
		{
			int lower = m_gradeList[i].nAccumPoint;
			int upper = m_gradeList[i + 1].nAccumPoint;
			if (lower <= nPvpCount && nPvpCount < upper)
			{
				return m_gradeList[i].sprite_name;
			}
		}
		if (nPvpCount >= m_gradeList[m_gradeList.Count - 1].nAccumPoint)
		{
			return m_gradeList[m_gradeList.Count - 1].sprite_name;
		}
		
		return string.Empty;
	}
}
