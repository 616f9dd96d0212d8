/*
 * One floating tip label: Init shows the text at full opacity and starts a three-second DOTween
 * tween, and when it completes OnFinished hides the object, frees it for reuse and passes the
 * shown text to the callback given to Init.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

public class TextTipsInfo : MonoBehaviour
{
    public Text textLabel;
    public bool isInUsed = false;       //标志，避免重复使用。
    private Action<string> _onFinish;

    void Start()
    {
    }

    public void Init(string info, Color color, Action<string> onFinish)
    {
        _onFinish = onFinish;

        // The color is applied after Init(info) forced alpha to 1, so the passed color, alpha
        // included, is what ends up on the label.
        Init(info.Trim());
        textLabel.color = color;
    }

    public void Init(string info)
    {
        isInUsed = true;
        textLabel.text = info;
        Color curColor = textLabel.color;
        curColor.a = 1;
        textLabel.color = curColor;
        // Fading from alpha 1 to 1 keeps the label fully visible; the tween serves as a
        // three-second timer for OnFinished.
        Tweener tweener = textLabel.DOFade(1, 3f);
        tweener.OnComplete(OnFinished);
    }

    public void OnFinished()
    {
        isInUsed = false;
        gameObject.SetActive(false);
        if (_onFinish != null)
        {
            _onFinish(textLabel.text);
        }
    }
}
