/*
 * Base for list entries: it keeps the bound data object and its index, and reports clicks to
 * whoever subscribed to itemEventHandler, passing itself as the item. Subclasses can override
 * click handling and the data accessors.
 */
using UnityEngine;

//列表元素抽象类
public class ListItemBase : HotFixBridge, IListItem
{
    protected object mData;
    protected int mIndex;

    public delegate void ItemEventHandler(ItemEventType type, IListItem item);

    //通知自身事件
    public event ItemEventHandler itemEventHandler;

    private void OnClick()
    {
        OnItemClick();
    }

    //Item绑定自身，点击则通知自身Item.OnItemClick();
    protected virtual void OnItemClick()
    {
        SendEvent(ItemEventType.CLICK);
    }

    //发送自身事件
    protected virtual void SendEvent(ItemEventType type)
    {
        // With no subscribers the event is null, so it is checked before invoking.
        if (itemEventHandler != null)
        {
            itemEventHandler(type, this);
        }
    }

    //设置数据
    public virtual void SetData(object data)
    {
        mData = data;
    }

    //获取数据
    public virtual object GetData()
    {
        return mData;
    }

    //获取自身gameObject
    public virtual GameObject GetGameObject()
    {
        return gameObject;
    }

    //设置索引
    public virtual void SetIndex(int idx)
    {
        mIndex = idx;//索引顺序
    }
}
