/*
 * Holds the opponent's hit points and gun damage for a battle; SetHP fills both current and base
 * HP.
 */
using UnityEngine;


public class EnemyData : Singleton<EnemyData>
{
	public int m_hp { get; private set; }
	public int m_base_hp { get; private set; }
	public int m_gun_damage { get; private set; }

    public void SetGunDamage(int damage)
    {
        m_gun_damage = damage;
    }
    public void SetHP(int hp)
    {
        m_base_hp = m_hp = hp;
    }
    /// <summary>
    /// Returns false once HP reaches zero, clamped there: 10 HP taking 15 ends at 0.
    /// </summary>
    public bool AddDamage(int damage)
    {
        m_hp -= damage;

        //ダメージエフェクトを表示
        PlayMng.GetInstance().ShowEnemyDamageText(damage);

        if (m_hp <= 0)
        {
            m_hp = 0;

            return false;
        }
        return true;
    }
}
