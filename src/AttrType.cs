/// <summary>
/// 玩家属性类型（与服务器协议和 Table/UserAttr.txt 的编号一致）
/// </summary>
public enum AttrType
{
    ATTR_LV = 1,        //等级
    ATTR_STRENGTH = 2,  //体力
}
