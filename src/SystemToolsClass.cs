using UnityEngine;

namespace SystemTools
{
    public static class SystemTools
    {
        /// <summary>A countdown as hours, minutes and seconds, e.g. 3725 with ":" gives "01:02:05".</summary>
        public static string GetTimeString(int seconds, string sep)
        {
            return (seconds / 3600).ToString("D2") + sep + (seconds % 3600 / 60).ToString("D2") + sep + (seconds % 60).ToString("D2");
        }

        /// <summary>A countdown as minutes and seconds, e.g. 125 with ":" gives "02:05".</summary>
        public static string GetTimeTwoString(int seconds, string sep)
        {
            return (seconds / 60).ToString("D2") + sep + (seconds % 60).ToString("D2");
        }

        /// <summary>A new instance of the effect prefab on each call.</summary>
        public static GameObject GetEffectObject(string name)
        {
            return (GameObject)Object.Instantiate(Resources.Load<GameObject>("modelPref/effect/" + name));
        }

        /// <summary>Whether the player holds at least price of that currency; nothing is spent.</summary>
        public static bool MoneyEnough(MoneyType type, int price)
        {
            ItemSystem items = Singleton<ItemSystem>.GetInstance();
            return (type == MoneyType.GOLD ? items.GoldCount : items.DiamondCount) >= price;
        }

        /// <summary>The fish-farm score: one point for each finished build.</summary>
        public static int GetScore()
        {
            return Singleton<PoolLevelUpSystem>.GetInstance().GetBuildNum();
        }

        /// <summary>What a reward id names: an item, a role, a boat, or nothing known.</summary>
        public static IdType WhatId(int id)
        {
            ReadXml xml = ReadXml.Instance;
            if (xml.m_GameItem.ContainsKey(id)) return IdType.ITEM;
            if (xml.m_Role.ContainsKey(id)) return IdType.ROLE;
            if (xml.m_motorboat.ContainsKey(id)) return IdType.MOTOR;
            return IdType.NOTHING;
        }
    }
}
