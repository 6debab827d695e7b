// The game's enums and small shared types. Several enums are kept in save data, so their order
// stays as it is.

/// <summary>The trial characters offered on the ranked screen (analytics only).</summary>
public enum RoleTryPlayType { TeGongTalvenor, ShanGuangAnJiLa }

/// <summary>The reward pack the coin-dropping role opens.</summary>
public enum TalvenorPackType { Gold, Diamond }

/// <summary>Result of the last level; Faild is set when a level starts.</summary>
public enum LevelPassType { Null, Faild, Success }

public enum MoneyType { GOLD, DIAMOND }

/// <summary>What kind of thing a reward id names.</summary>
public enum IdType { ITEM, ROLE, MOTOR, NOTHING }

/// <summary>A chest slot's state, in the order of BoxPanel's c1 pages.</summary>
public enum BoxState { NOTOPEN, MONEYOPEN, NOWOPEN, NOBOX }

public enum BoxType { MISSION, ADV, DIAMOND, FREE }

/// <summary>The ranked screen's go button, in the order of its c1 pages.</summary>
public enum GoBtnType { Normal, Talvenor, Angle }

public enum GiftType { NEW, boy, girl }

public enum PoolType { one, two, three }

/// <summary>The part of a pool a build raises; check shows the whole pool.</summary>
public enum PoolPartType { check, path, dressA, dressB, pool, fishPool, filter, water }

/// <summary>Rank tiers: bronze, silver, gold, diamond, king.</summary>
public enum DanType { QT, BY, HJ, ZS, WZ }

public enum RechargeType { First, Daily }

/// <summary>What a seven-day sign-in reward is.</summary>
public enum SevenPropType { Item, Role, Motor }

/// <summary>Claim state of a seven-day sign-in reward.</summary>
public enum GetTyoe { NoGet, CanGet, HaveGet }

public enum SwimTaskType { NoFinish, Finish, HaveGet }

/// <summary>NewPoolPanel's opening animation: t1 or t2.</summary>
public enum AniType { one, two }

/// <summary>The mode Tools.roleGoinLevel starts; Global.GameModelType is a different enum, in the same order.</summary>
public enum GameModelType { GameModelType_Level, GameModelType_Adventure, GameModelType_Endless }

/// <summary>Sound ids of effects, played with AudioManager.Play.</summary>
public enum EffectListType { DuanWeiShengJi = 311, DuanWeiSJStar = 312, ChooseOrWinOrBtnClick = 313 }

namespace Logic.Core
{
    /// <summary>Sound ids of interface sounds, played with AudioManager.Play.</summary>
    public enum VoiceId { Voice_OpenPanel = 301, Voice_Click = 302, Voice_UnLock = 303 }
}

/// <summary>What PayUIPanel needs to hand a purchase to SDKMannger.SetPayFunc.</summary>
public class PayUIData
{
    public SystemTools.VoidCallBack m_sucessfulcall;
    public SystemTools.VoidCallBack m_failcall;
    public int m_id;
}
