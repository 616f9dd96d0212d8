/// <summary>
/// NormalDataManager.mPopPanelMap 中按窗口 id 记录的窗口；代码只用到这个类型本身
/// </summary>
public class PopPanel
{
}
