/// <summary>
/// Child-platform value with one base member; Config.childPlat returns it.
/// </summary>
public enum ChildPlatEnum
{
    ChildPlatEnumBase
}
