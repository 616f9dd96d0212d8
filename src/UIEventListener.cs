/*
 * Lets code subscribe to uGUI pointer and selection events per GameObject. Get finds or adds the
 * component, and each EventTrigger override passes this GameObject to the matching delegate field,
 * skipping unset ones.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 把 uGUI 的指针事件转成 NGUI 式的 GameObject 回调
/// </summary>
public class UIEventListener : EventTrigger
{
    public delegate void VoidDelegate(GameObject go);

    /// <summary>
    /// These are multicast delegates: assigning with = replaces other subscribers, while += adds to
    /// them.
    /// </summary>
    public VoidDelegate onClick;
    public VoidDelegate onPress;
    public VoidDelegate onEnter;
    public VoidDelegate onExit;
    public VoidDelegate onUp;
    public VoidDelegate onSelect;
    public VoidDelegate onUpdateSelect;
    public VoidDelegate onDrag;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UIEventListener>();
        }
        return listener;
    }

    /// <summary>
    /// The overrides don't call the base methods, so entries set in the inherited triggers list
    /// never run.
    /// </summary>
    public override void OnPointerClick(PointerEventData eventData)
    {
        Call(onClick);
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        Call(onPress);
    }

    public override void OnPointerEnter(PointerEventData eventData)
    {
        Call(onEnter);
    }

    public override void OnPointerExit(PointerEventData eventData)
    {
        Call(onExit);
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        Call(onUp);
    }

    public override void OnSelect(BaseEventData eventData)
    {
        Call(onSelect);
    }

    public override void OnUpdateSelected(BaseEventData eventData)
    {
        Call(onUpdateSelect);
    }

    public override void OnDrag(PointerEventData eventData)
    {
        Call(onDrag);
    }

    /// <summary>
    /// Handlers get only the GameObject; the event data, such as the pointer position, is dropped.
    /// </summary>
    private void Call(VoidDelegate handler)
    {
        if (handler != null)
        {
            handler(gameObject);
        }
    }
}
