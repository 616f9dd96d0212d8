/*
 * Records whether the server asks for a new role, read from one int32.
 */
using System.IO;

/// <summary>
/// 创建角色数据：USER_NEED_CREATE_ROLE 的内容是一个 int32（1 表示需要创建角色）
/// </summary>
public class CreateRoleDataManager
{
    public bool mIsNeedCreateRole;

    public void NeedCreateRole(BinaryReader br)
    {
        // Only exactly 1 gives true; 0, 2 or any other value give false.
        mIsNeedCreateRole = br.ReadInt32() == 1;
        Debuger.Log("NeedCreateRole = " + mIsNeedCreateRole);
    }
}
