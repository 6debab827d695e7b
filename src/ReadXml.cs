/*
 * Every table is read in a field initializer, so all the config files load when the instance is
 * created. Initializers run before the constructor body. This lets the constructor build
 * m_gameswimminglevel from the list that is already loaded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using UnityEngine;

/// <summary>
/// The config tables, loaded when first used. Each is Resources/Config/&lt;row class&gt;.xml: one
/// element per row, one attribute per public field of the row class (ConfigRows.cs). Dictionaries
/// keep the table's row order.
/// </summary>
public class ReadXml : SingletonRenvilin<ReadXml>
{
    /// <summary>
    /// ToDictionary throws when two rows share a key, so a duplicated id in one table stops the
    /// whole load.
    /// </summary>
    public Dictionary<int, AdvGift> m_allAdvGift = Load<AdvGift>().ToDictionary(r => r.id);
    public Dictionary<int, OpenLevel> m_openLevel = Load<OpenLevel>().ToDictionary(r => r.id);
    public List<gameswimminglevel> m_gameswimminglevellist = Load<gameswimminglevel>();
    public Dictionary<string, gameswimminglevel> m_gameswimminglevel;
    public Dictionary<int, shop> m_shop = Load<shop>().ToDictionary(r => r.shop_id);
    public Dictionary<int, gift> m_allGift = Load<gift>().ToDictionary(r => r.goods_id);
    public Dictionary<int, role> m_Role = Load<role>().ToDictionary(r => r.role_id);
    public Dictionary<int, motorboat> m_motorboat = Load<motorboat>().ToDictionary(r => r.motorboat_id);
    public Dictionary<int, Game_Item> m_GameItem = Load<Game_Item>().ToDictionary(r => r.item_id);
    public Dictionary<int, aquatic_info> m_fishInfo = Load<aquatic_info>().ToDictionary(r => r.aquatic_id);
    public List<aquatic_level> m_aquaticLevel = Load<aquatic_level>();
    public Dictionary<int, Game_teachPlot> m_teachPlot = Load<Game_teachPlot>().ToDictionary(r => r.id);
    public List<PoolInfo> m_poolInfo = Load<PoolInfo>();
    public List<Dan> m_dan = Load<Dan>();
    public List<challengetask> m_challengeTask = Load<challengetask>();
    public List<random_item> m_randomItem = Load<random_item>();
    public List<swimtask> m_swimTask = Load<swimtask>();

    public ReadXml()
    {
        m_gameswimminglevel = m_gameswimminglevellist.ToDictionary(r => r.level_id);
    }

    private static List<T> Load<T>() where T : new()
    {
        string table = "Config/" + typeof(T).Name;
        // A missing table throws at once instead of leaving an empty collection.
        TextAsset asset = Resources.Load<TextAsset>(table) ?? throw new InvalidOperationException("missing " + table);
        var rows = new List<T>();
        // Only the root element's direct children become rows, and any elements nested inside them
        // are ignored.
        foreach (XElement element in XDocument.Parse(asset.text).Root.Elements())
        {
            T row = new T();
            foreach (XAttribute attribute in element.Attributes())
            {
                // An attribute that matches no public field throws, and the message names the
                // table and the attribute. Fields that are absent from an element keep their
                // default values.
                FieldInfo field = typeof(T).GetField(attribute.Name.LocalName)
                    ?? throw new FormatException(table + ": no field " + attribute.Name);
                // Enum fields parse the attribute by name, or by number, since Enum.Parse accepts
                // both. Every other field converts with the invariant culture, so "1.5" reads as
                // 1.5 whatever the device locale.
                field.SetValue(row, field.FieldType.IsEnum
                    ? Enum.Parse(field.FieldType, attribute.Value)
                    : Convert.ChangeType(attribute.Value, field.FieldType, CultureInfo.InvariantCulture));
            }
            rows.Add(row);
        }
        return rows;
    }
}
