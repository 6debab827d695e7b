using System.Collections.Generic;

/// <summary>
/// Paid gifts and shop rows: which gifts were bought (AllGiftData) and what a purchase holds.
/// A purchase grants its roles and boats at once; its items are granted by the panel that shows
/// them.
/// </summary>
public class ShopSystem : Singleton<ShopSystem>
{
    private AllGiftData m_data = SystemTools.SystemTools.Load("AllGiftData", new AllGiftData());

    public gift GetGiftInfo(int giftId)
    {
        return ReadXml.Instance.m_allGift[giftId];
    }

    public List<itemInfo> BuyPropBox(int giftId)
    {
        gift info = GetGiftInfo(giftId);
        if (!GiftIsBuy(giftId))
        {
            m_data.m_allGift.Add(new GiftData { m_gift = info, m_buy = true });
            SystemTools.SystemTools.Save("AllGiftData", m_data);
        }
        return Grant(info.goods_item, info.goods_num);
    }

    public List<itemInfo> BuyShopBox(int shopId)
    {
        shop info = ReadXml.Instance.m_shop[shopId];
        return Grant(info.goods_item, info.goods_num);
    }

    public bool GiftIsBuy(int giftId)
    {
        return m_data.m_allGift.Exists(g => g.m_buy && g.m_gift.goods_id == giftId);
    }

    /// <summary>The contents from the parallel id and count lists; roles and boats are granted here.</summary>
    private static List<itemInfo> Grant(string items, string nums)
    {
        string[] id = items.Split(',');
        string[] num = nums.Split(',');
        List<itemInfo> props = new List<itemInfo>();
        for (int i = 0; i < id.Length; i++)
        {
            itemInfo prop = new itemInfo(id[i], num[i]);
            switch (SystemTools.SystemTools.WhatId(prop.itemid))
            {
                case IdType.ROLE:
                    Singleton<RoleSystem>.GetInstance().AddRole(prop.itemid);
                    break;
                case IdType.MOTOR:
                    Singleton<MotorSystem>.GetInstance().AddMotor(prop.itemid);
                    break;
            }
            props.Add(prop);
        }
        return props;
    }
}
