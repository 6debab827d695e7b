/*
 * Plain data classes that hold the game's saved state: daily gifts, boxes, rank progress, fish,
 * items, levels, maps, matches, motors, roles, player profile, pool upgrades, settings, tasks,
 * tutorial flags, VIP perks and water boxes. Most of them only set defaults in field initializers
 * or constructors. A few do more work. PlayerData stamps heartTime from the clock, LevelUpPartData
 * turns a duration into an end time using GameTimeSystem, and PoolLevelUpData can remove one
 * queued part upgrade. The classes share no state with each other beyond holding references to
 * their own lists and nested records.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The gift list is created in the constructor, so a freshly built instance always has an empty,
/// non-null m_allGift.
/// </summary>
public class AllGiftData {
    public int m_day;
    public List<GiftData> m_allGift;
    public AllGiftData() {
        m_allGift = new List<GiftData>();
    }
}

public class GiftData {
    public bool m_show; //是否出现
    public bool m_buy;
    public long m_startTime;
    public gift m_gift;
    /// <summary>
    /// Defaults to 1800, the value of 30 * 60.
    /// </summary>
    public int m_existTime = 30 * 60;  //出现时间   
}

public class BoxData {
    public BoxType m_type;
    public bool m_open;
    /// <summary>
    /// Only FREE starts open. MISSION, ADV and DIAMOND start closed. Any other BoxType value
    /// matches no case and leaves m_open at its default of false.
    /// </summary>
    public BoxData(BoxType type) {
        m_type = type;
        switch(type) {
            case BoxType.MISSION:
                m_open = false;
                break;
            case BoxType.ADV:
                m_open = false;
                break;
            case BoxType.DIAMOND:
                m_open = false;
                break;
            case BoxType.FREE:
                m_open = true;
                break;
        }
    }
}

public class DanData {
    public int m_stars = 0; //已获取星星数
    public int m_passStars = 0; //已通过故事数
    public int time = 0; //上次活动时间
    public int clearDan = 0; //挑战赛后段位
    /// <summary>
    /// Starts true on every new instance.
    /// </summary>
    public bool plus = true; //每日段位星星数+1
}

public class FishData {
    public int m_fishId;
    public bool m_have;
    public int m_lv;    
    /// <summary>
    /// The level starts at 1 whether or not the fish is owned.
    /// </summary>
    public FishData(int fishId, bool have) {
        m_fishId = fishId;
        m_have = have;
        m_lv = 1;
    }
}

public class FishTimeData {
    public long m_startTime;
    public int m_fishId;
    public FishTimeData(long time, int fishId) {
        m_startTime = time;
        m_fishId = fishId;
    }
}

public class ItemData {
    public int m_itemId;
    public int m_haveNum;
    public ItemData(int itemId, int haveNum) {
        m_itemId = itemId;
        m_haveNum = haveNum;
    }
}

public class LevelData {
    /// <summary>
    /// For example, stars of 2 and 3 give an index of 23.
    /// </summary>
    public int m_index; //index = stars[0] * 10 + stars[1];
    public bool m_lock;
    public LevelData(int index, bool islock) {
        m_index = index;
        m_lock = islock;
    }
}

public class MapData {
    public string m_id;
    public int m_star;
    public bool m_pass;
    public int m_propNum;
    /// <summary>
    /// An empty id, zero stars and zero props mark a map that has not been played.
    /// </summary>
    public MapData() {
        m_id = string.Empty;
        m_star = 0;
        m_pass = false;
        m_propNum = 0;
    }
}

public class MatchData {
    public string m_playName;
    public int m_myUseRole;
    public int m_myUseMotor;
    public int m_otherUseRole;
    public int m_otherUseMotor;
    public int m_myScore;
    public int m_otherScore;
    public int m_otherTimes;
    public int m_formID;
}

public class MotorData {
    public int motor_id;
    public int motor_abilityOne_lv;
    public int motor_abilityTwo_lv;
    public int motor_abilityThree_lv;
    public int motor_abilityFour_lv;
    public int have;
    public MotorData() {
        motor_id = 0;
        motor_abilityOne_lv = 0;
        motor_abilityTwo_lv = 0;
        motor_abilityThree_lv = 0;
        motor_abilityFour_lv = 0;
        have = 0;
    }
    /// <summary>
    /// All four ability levels start at 0. have stays 0 unless the caller passes another value.
    /// </summary>
    public MotorData(int motorId, int isHave=0) {
        motor_id = motorId;
        motor_abilityOne_lv = 0;
        motor_abilityTwo_lv = 0;
        motor_abilityThree_lv = 0;
        motor_abilityFour_lv = 0;
        have = isHave;
    }
}

public class PlayerData {
    public string playerName;
    public int usingRoleId;
    public int usingMotorId;
    public int topScore;
    public int topTimes;
    public int heartNum;
    public long heartTime;
    public int hammerNum;
    public int levelNum;
    public long visitTime;  //尾续时间
    public bool isYin = false;
    public bool isGold = false;
    public bool isDiamond = false;
    public bool isKing = false;
    public int playTime = 0;    //已游戏时长
    public bool tryAngle = false;   //是否尝试过渔人
    public bool tryTalvenor = false;
    public long disTalvenorTime = 0;
    public bool isVip = false;
    /// <summary>
    /// Starts as an empty list of x/y/z positions, so callers can add to it without a null check.
    /// </summary>
    public List<threeValue> m_diamondPos = new List<threeValue>();
    /// <summary>
    /// New players start with role 701001, motor 801001, 9 hearts, level 1, topTimes 1 and
    /// visitTime -1.
    /// </summary>
    public PlayerData() {
        playerName = string.Empty;
        usingRoleId = 701001;
        usingMotorId = 801001;
        topScore = 0;
        topTimes = 1;
        heartNum = 9;
        // TimeZone.ToLocalTime treats the unspecified-kind epoch as UTC and converts it to local
        // time. Because of that, subtracting it from the local DateTime.Now gives seconds since
        // the Unix epoch.
        DateTime epoch = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, 0));
        // The fraction is truncated by the cast, so heartTime is whole seconds.
        heartTime = (long)(DateTime.Now - epoch).TotalSeconds;                
        hammerNum = 0;
        levelNum = 1;
        visitTime = -1;
    }
}

public class threeValue {
    public float m_x;
    public float m_y;
    public float m_z;
    /// <summary>
    /// The parameterless constructor leaves all three components at 0.
    /// </summary>
    public threeValue() {

    }
    public threeValue(float x, float y, float z) {
        m_x = x;
        m_y = y;
        m_z = z;
    }
}

public class PlayerInfo {
	public string playerName = string.Empty;
	public int playerGold;
	public int playerDiamond;
	/// <summary>
	/// The same default role and motor ids as PlayerData.
	/// </summary>
	public int usingRoleId = 701001;
	public int usingMotorId = 801001;
	public int topScore;
    public int topTimes;
}

public class PoolLevelUpData {
    public int m_poolId;
    public int m_upNum;
    public int poolLv;
    public int fishPoolLv;
    public int filterLv;
    public int waterLv;
    public int dressALv;
    public int dressBLv;
    public int pathLv;
    public bool isLock;
    public List<LevelUpPartData> m_levelUpData = new List<LevelUpPartData>();
    /// <summary>
    /// Every part level starts at -1 while poolLv starts at 0. The pool id is -1, one upgrade is
    /// counted, and the pool starts locked.
    /// </summary>
    public PoolLevelUpData() {
        m_poolId = -1;
        m_upNum = 1;
        poolLv = 0;
        fishPoolLv = -1;
        filterLv = -1;
        waterLv = -1;
        dressALv = -1;
        dressBLv = -1;
        pathLv = -1;
        isLock = true;
    }
    /// <summary>
    /// Removes only the first entry whose type matches and then returns. If no entry matches, the
    /// list is unchanged.
    /// </summary>
    public void RemoveItem(PoolPartType type) {
        for(int i = 0; i < m_levelUpData.Count; ++i) {
            if(m_levelUpData[i].m_type == type) {
                m_levelUpData.RemoveAt(i);
                return;
            }
        }
    }
}

public class LevelUpPartData {
    public PoolPartType m_type;
    public long m_serTime;
    public string m_pos;
    public string m_modelName;

    /// <summary>
    /// Leaves m_serTime at 0 and both strings null.
    /// </summary>
    public LevelUpPartData() { }
    public LevelUpPartData(PoolPartType type, int time, string pos, string modelName) {
        m_type = type;
        // Stores an end time rather than a duration. For example, a current game time of 1000 plus
        // a time of 60 gives 1060.
        m_serTime = GameTimeSystem.GetInstance().GetTime() + time;
        m_pos = pos;
        m_modelName = modelName;
    }
}

public class RechargeData {
    public RechargeType m_type;
    public RechargeData(RechargeType type) {
        m_type = type;
    }
}

public class RoleData {
    public int role_id;
    public int role_skillOne_lv;
    public int role_skillTwo_lv;
    public int role_skillThree_lv;
    public int role_skillFour_lv;
    public int m_usingNum;
    public int have;
    /// <summary>
    /// Every skill level, the use count and the owned flag start at 0.
    /// </summary>
    public RoleData() {
        role_id = 0;
        role_skillOne_lv = 0;
        role_skillTwo_lv = 0;
        role_skillThree_lv = 0;
        role_skillFour_lv = 0;
        m_usingNum = 0;
        have = 0;
    }
    public RoleData(int roleId, int isHave=0) {
        role_id = roleId;
        role_skillOne_lv = 0;
        role_skillTwo_lv = 0;
        role_skillThree_lv = 0;
        role_skillFour_lv = 0;
        m_usingNum = 0;
        have = isHave;
    }
}

public class SetData {
    public bool m_music;
    public bool m_effect;
    public bool m_draw;
    public bool m_move;
    /// <summary>
    /// The parameterless constructor leaves all four switches false.
    /// </summary>
    public SetData() {
    }
    public SetData(bool music, bool effect, bool draw, bool move) {
        m_music = music;
        m_effect = effect;
        m_draw = draw;
        m_move = move;
    }
}

public class SevenDayData {
    public int m_day;
    public SevenPropType m_type;
    /// <summary>
    /// Each instance gets its own itemInfo, built with "0" for both values.
    /// </summary>
    public itemInfo propInfo = new itemInfo("0", "0");
    public GetTyoe m_getType;
}

public class SwimTaskData {
    public long m_time;
    public int m_lookMainAdvTime;
    public List<swimtaskdata> m_allTask = new List<swimtaskdata>();

    public SwimTaskData() {
        m_time = 0;
        m_lookMainAdvTime = 0;
    }

    /// <summary>
    /// Stores the given list reference itself, so the caller and this object share the same task
    /// list.
    /// </summary>
    public SwimTaskData(long time, int lookMainAdvTime, List<swimtaskdata> allTask) {
        m_time = time;
        m_lookMainAdvTime = lookMainAdvTime;
        m_allTask = allTask;
    }
}

public class swimtaskdata {
    public int m_id;
    public SwimTaskType type;
    public bool see_adv;

    /// <summary>
    /// A new task starts unfinished, with no ad watched.
    /// </summary>
    public swimtaskdata() {
        m_id = 0;
        type = SwimTaskType.NoFinish;
        see_adv = false;
    }
}

public class TaskPropData {
    public random_item m_propInfo;
    public bool m_get;//是否已领取
    public bool m_canGet;//是否可以领取
    /// <summary>
    /// Both flags default to false unless the caller passes them.
    /// </summary>
    public TaskPropData(random_item prop, bool get = false, bool canGet = false)
    {
        m_propInfo = prop;
        m_get = get;
        m_canGet = canGet;
    }
}

public class TeachData {
    public bool m_firstGame; //false刚打开游戏
    public bool m_mission; //显示任务提醒
    public bool m_box; //宝箱教学
    public bool m_fish;//鱼缸教学
    public bool m_rank;//排位教学
    public bool m_build;//升级工具教学
    public bool m_levelOne;//扔鱼竿提示
    public bool m_levelTwo;//落水提示
    public bool m_levelThree; //扔花棒提示
    public bool m_path;//新路
    public bool m_role;//新鱼
    public bool m_motor;//新船
    /// <summary>
    /// Only m_mission and m_fish start true. Every other tutorial flag starts false.
    /// </summary>
    public TeachData() {
        m_firstGame = false;
        m_mission = true;
        m_box = false;
        m_fish = true;
        m_rank = false;
        m_build = false;
        m_levelOne = false;
        m_levelTwo = false;
        m_levelThree = false;
        m_path = false;
        m_role = false;
        m_motor = false;
    }
}

public class VipData {
    public long refreshTime = 0;
    public bool isGetGold = false;
    public bool isGetDiamond = false;
    public bool isOpenBox = false;
    /// <summary>
    /// The trial boat id defaults to 801003.
    /// </summary>
    public int tryBoatId = 801003;
}

public class WaterBoxData {
    public bool have;
    public int lv;
    public int fishNum;
    private int id; 
    /// <summary>
    /// id is private and set only here. A new box starts at level 0 with fishNum 5.
    /// </summary>
    public WaterBoxData(int p_id, bool isHave) {
        id = p_id;
        have = isHave;
        lv = 0;
        fishNum = 5;
    }
}
