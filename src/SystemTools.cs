using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using LitJson;
using UnityEngine;
using Object = UnityEngine.Object;

namespace SystemTools
{
    public delegate void VoidCallBack();
    public delegate void Vector3CallBack(Vector3 pos);
    public delegate void BoolCallBack(bool value);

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

        /// <summary>Saves value to PlayerPrefs under key as LitJson text.</summary>
        public static void Save(string key, object value)
        {
            PlayerPrefs.SetString(key, JsonMapper.ToJson(value));
        }

        /// <summary>
        /// The value saved under key, or fresh when nothing is. The LitJson data is copied field by
        /// field, so BaseData classes without a parameterless constructor load too.
        /// </summary>
        public static T Load<T>(string key, T fresh)
        {
            return PlayerPrefs.HasKey(key) ? (T)Read(JsonMapper.ToObject(PlayerPrefs.GetString(key)), typeof(T)) : fresh;
        }

        private static object Read(JsonData json, Type type)
        {
            if (json == null) return null;
            if (json.IsArray)
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (JsonData item in (IList)json) list.Add(Read(item, type.GetGenericArguments()[0]));
                return list;
            }
            if (json.IsObject)
            {
                object value = RuntimeHelpers.GetUninitializedObject(type);
                foreach (FieldInfo field in type.GetFields())
                {
                    if (json.ContainsKey(field.Name)) field.SetValue(value, Read(json[field.Name], field.FieldType));
                }
                return value;
            }
            IJsonWrapper leaf = json;
            object v = json.IsString ? leaf.GetString() : json.IsBoolean ? leaf.GetBoolean() : json.IsDouble ? leaf.GetDouble() : json.IsLong ? leaf.GetLong() : (object)leaf.GetInt();
            return type.IsEnum ? Enum.ToObject(type, v) : Convert.ChangeType(v, type);
        }

        /// <summary>The entry of list that match picks; one made by create is added when there is none.</summary>
        public static T FindOrAdd<T>(List<T> list, Predicate<T> match, Func<T> create) where T : class
        {
            T item = list.Find(match);
            if (item == null)
            {
                item = create();
                list.Add(item);
            }
            return item;
        }
    }
}
