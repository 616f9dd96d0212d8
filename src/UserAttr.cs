/*
 * Holds the player's profile fields and a lazily built map of numeric attributes keyed by
 * AttrType. Each attribute entry pairs a value with its config row from DownLoadDataManager's
 * userAttrDic and is created by CheckValid on first use. GetAttr and CheckValid first offer the
 * call to the Lua class Data/UserAttrLua through a LuaHander and fall back to the C# logic when
 * Lua does not handle it. The BinaryReader methods read server packets field by field, in a fixed
 * order that has to match the layout the sender writes.
 */
using System.Collections.Generic;
using System.IO;
using LuaInterface;
using XLua;

/// <summary>
/// 用户属性类
/// </summary>
[LuaExport]
public class UserAttr
{
    /// <summary>
    /// EnumComparerAttrType compares and hashes keys by their int value.
    /// </summary>
    private Dictionary<AttrType, UserAttrOne> mUserAttrList = new Dictionary<AttrType, UserAttrOne>(new EnumComparerAttrType());

    public string tNickName; //nvarchar
    public int    tUserId;
    public int    tServerId;
    public string tStrRoleHead;
    public int    tNowTroopId;

    public int tNowMainHeroId;
    public int tCreateTime; // int
    public int tOnlineTime; //int
    public int tLoginUT;    //int
    public int tMaxBattleEffect;
    public int mSrcMaxBattleEffect;
    public int tBattleEffect;
    public int mSrcBattleEffect;
    public int mSrcLv;
    public int mSrcStrength;

    public bool tIsChangeNickName;

    /// <summary>
    /// 绑定qq
    /// </summary>
    public string tQQ;

    protected LuaHander mhander;

    public bool mIsNeedShowVipEnter;

    public UserAttr()
    {
        // The handler loads Logic/Data/UserAttrLua; with asset download mode off, it has no Lua
        // table and every call falls back to C#.
        mhander = LuaHander.GetInstance("Data/UserAttrLua", this);
    }

    /// <summary>
    /// The finalizer releases the handler's Lua references when this object is collected.
    /// </summary>
    ~UserAttr()
    {
        mhander.Dispose();
    }

    #region 属性相关

    /// <summary>
    /// 设置某个属性
    /// </summary>
    /// <param name="attrType"></param>
    /// <param name="value"></param>
    public void SetAttr(AttrType attrType, int value)
    {
        // CheckValid creates the entry from config on first use; when no entry results, the
        // indexer throws KeyNotFoundException.
        CheckValid(attrType);
        mUserAttrList[attrType].mValue = value;
    }

    /// <summary>
    /// 获取某个属性
    /// </summary>
    /// <param name="attrType"></param>
    /// <returns></returns>
    public int GetAttr(AttrType attrType)
    {

        // Lua answers first: if its GetAttr returns true, its second result is the value.
        if (mhander.UseLua("GetAttr", out int returnValue, attrType))
        {
            return returnValue;
        }

        if (!CheckValid(attrType))
        {
            // -1 marks an attribute type that has no config row.
            return -1;
        }
        return mUserAttrList[attrType].mValue;
    }

    /// <summary>
    /// 重置上面的数据
    /// </summary>
    public void ResetAttr()
    {
        // Entries are rebuilt lazily by CheckValid on the next access.
        mUserAttrList.Clear();
    }

    private bool CheckValid(AttrType attrType)
    {
        // When Lua handles the check, its answer is returned and no C# entry is created.
        if (mhander.UseLua("CheckValid", out bool returnValue, attrType))
        {
            return returnValue;
        }

        if (!mUserAttrList.ContainsKey(attrType))
        {
            var one = new UserAttrOne();

            Dictionary<int, UserAttrPro> attrpro = DownLoadDataManager.Instance.userAttrDic;
            if (!attrpro.ContainsKey((int) attrType))
            {
                Debuger.LogError("CheckValid attrPro not found, attrType = " + attrType);
                return false;
            }

            // Config rows are keyed by the enum's int value.
            one.mUserAttrPro = attrpro[(int) attrType];
            mUserAttrList[attrType] = one;
        }

        return true;
    }

    #endregion

    public void GetUserInfo(BinaryReader br)
    {
        // Reads four int32 values in this order; InitUserInfo and ChangeUserInfo both end their
        // packets with these fields.
        tCreateTime = br.ReadInt32();
        tOnlineTime = br.ReadInt32();
        tLoginUT = br.ReadInt32();
        tMaxBattleEffect = br.ReadInt32();
    }

    public void InitUserInfo(BinaryReader br)
    {
        // Field order is the packet layout: user id, nickname, head, server, troop, main hero,
        // battle effect, key, the four GetUserInfo fields, then encryption type.
        tUserId = br.ReadInt32();
        tNickName = Singleton<PacketManager>.Instance.GetString(br);
        tStrRoleHead = Singleton<PacketManager>.Instance.GetString(br);

        tServerId = br.ReadInt32();
        tNowTroopId = br.ReadInt32();
        tNowMainHeroId = br.ReadInt32();
        tBattleEffect = br.ReadInt32();
        // The starting battle effect becomes the baseline that ChangeUserInfo compares against.
        mSrcBattleEffect = tBattleEffect;

        Debuger.Log(" UserInfo Init tSrcBattleEffect  : " + mSrcBattleEffect + " tBattleEffect : " + tBattleEffect);
        Debuger.Log(" tUserId:" + tUserId, UnityEngine.Color.red);

        Singleton<UserDataManager>.Instance.key = br.ReadInt32();

        GetUserInfo(br);

        Singleton<UserDataManager>.Instance.mEncryptType = br.ReadInt32();

    }

    public void ChangeUserInfo(BinaryReader br)
    {
        // Saves the old value before the packet overwrites it: going from 1200 to 1350 notifies
        // the view, going from 1350 to 1200 does not.
        mSrcBattleEffect = tBattleEffect;

        tNickName = Singleton<PacketManager>.Instance.GetString(br);

        tStrRoleHead = Singleton<PacketManager>.Instance.GetString(br);

        tBattleEffect = br.ReadInt32();

        if (mSrcBattleEffect < tBattleEffect)
        {
            Debuger.Log(" UserInfo change mSrcBattleEffect  : " + mSrcBattleEffect + " maxBattleEffect : " + tBattleEffect);
            Singleton<PacketManager>.Instance.SendMssgToView((short)Opcodes.USER_BATTLE_EFFECT_CHANGE, true);
        }

        // Sent as an int32: 1 means true, any other value false.
        tIsChangeNickName = br.ReadInt32() == 1;

        GetUserInfo(br);
    }

    public void Test(BinaryReader br)
    {
    }
}
