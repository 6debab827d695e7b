// Rows of the config tables that ReadXml loads from Resources/Config; one public field per XML
// attribute. Lists of ids and counts are parallel comma lists ("101,102" and "10,500").
using System;

/// <summary>A reward: an item, role or motor id and a count.</summary>
public class itemInfo
{
    public int itemid;
    public int itemnum;

    public itemInfo(string id, string num)
    {
        itemid = int.Parse(id);
        itemnum = int.Parse(num);
    }
}

/// <summary>A chest reward (random_item table: the rewards of each chest kind).</summary>
public class random_item
{
    public BoxType box_type;
    public int item_id;
    public int item_count;
}

public class Game_Item
{
    public int item_id;
    public string item_icon;
}

/// <summary>A paid gift; goods_item and goods_num list its contents (items, roles, motors).</summary>
public class gift
{
    public int goods_id;
    public int goods_price;
    public int goods_primecost;
    public string goods_icon;
    public string goods_item;
    public string goods_num;
}

/// <summary>A shop row: its contents, as in gift.</summary>
public class shop
{
    public int shop_id;
    public string goods_item;
    public string goods_num;
}

/// <summary>The main screen's ad gifts, keyed 1..N in the order they are given.</summary>
public class AdvGift
{
    public int id;
    public string prompt_id;
    public string prompt_num;
}

/// <summary>A fish-farm level; fishlist "-1" means a level without fish.</summary>
public class gameswimminglevel
{
    public string level_id;
    public string fishlist;
}

/// <summary>From level_num on, starting a level needs build_num buildings.</summary>
public class OpenLevel
{
    public int id;
    public int level_num;
    public int build_num;
}

/// <summary>
/// One build step of a pool: shown when the pool's m_upNum equals up_num; costs key_num hammers
/// and build_cost of item build_itims (102 gold, 101 diamond); takes build_time seconds.
/// </summary>
public class PoolInfo
{
    public int tool_id;
    public int pool_id;
    public int up_num;
    public string up_point;
    public string model_name;
    public string levelUp_pos;
    public int key_num;
    public int build_itims;
    public int build_cost;
    public float build_time;

    /// <summary>up_point names a PoolPartType value.</summary>
    public static PoolPartType GetPartType(string upPoint)
    {
        return (PoolPartType)Enum.Parse(typeof(PoolPartType), upPoint);
    }
}

/// <summary>A fish; output_item lists the item ids it produces, joined by ';'.</summary>
public class aquatic_info
{
    public int aquatic_id;
    public string aquatic_name;
    public int lv_max;
    public string output_item;
}

/// <summary>A fish level: output period in hours, upgrade cost in gold (res_count) and items.</summary>
public class aquatic_level
{
    public int aquatic_id;
    public int lv;
    public int levelup_items;
    public float output_count;
    public int res_count;
    public int items_count;
}

/// <summary>A rank tier; propCount of item prop_id is its reward.</summary>
public class Dan
{
    public DanType dan_type;
    public int need_Stars;
    public string icon_name;
    public string desc;
    public int prop_id;
    public int propCount;
}

/// <summary>An adventure level's mission and its reward.</summary>
public class challengetask
{
    public string level_id;
    public string task_info;
    public int item_id;
    public int taskitem_num;
}

/// <summary>A tutorial line; type groups the lines of one tutorial, in table order.</summary>
public class Game_teachPlot
{
    public int id;
    public int type;
    public int ctrlIndex;
    public string desc;
}

public class role
{
    public int role_id;
    public string role_model;
    public int unlock_count;
    public int effect_hi;
    public int effect_special;
    public int effect_win;
    public string head_action;
    public string special_action;
    public string win_action;
    public string effect_action;
    public string createrole_action;
    public string role_jump;
    public string jump_sound;
}

public class motorboat
{
    public int motorboat_id;
    public string motorboat_model;
}

/// <summary>A daily swim task: its text, and the item_count of item_id it gives.</summary>
public class swimtask
{
    public int id;
    public string task_info;
    public int item_id;
    public int item_count;
}
