/*
 * Controls a popup dialog with a message, confirm, quit and close buttons and a clickable
 * background. Each public Init variant first checks isUseLua and, if set, passes its arguments to
 * the Lua method of the same name instead of running the C# body. Most variants store callbacks
 * and end in Init(info, tipsEnsure), which wires the buttons, marks the tip as TipsType.Other and
 * sets the UIPanel order one above UIPanel.nextUnusedDepth. Confirming runs the stored callbacks
 * and closes through PopViewManager; closing by button or background runs tipsQuit first.
 */
using LuaInterface;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using DG.Tweening;
using EasyTouch = HedgehogTeam.EasyTouch.EasyTouch;

[LuaExportAttribute]
public class TipsManager : HotFixBridge
{

    public GameObject ensureQuitBtn;
    public GameObject closeBtn;
    public GameObject quitBtn;
    public Text tipsLabel;
    public GameObject background;
    private TipsType tipsType;
    public Text buttonNameLabel;
    public Text tittleLabel;
    public GameObject tittleObj;

    /// <summary>
    /// The new modifier hides members of the same name inherited from HotFixBridge.
    /// </summary>
    public new Action tipsEnsure;
    public new Action tipsQuit;
    public System.Action<ArrayList> tipsEnsureWithParam;
    /// <summary>
    /// Passed to tipsEnsureWithParam when confirm is clicked.
    /// </summary>
    private ArrayList ensureParam;

    private bool enableQuit = true;


    protected override void Awake()
    {
        LuaInit();
        // When the Lua side handles Awake, the C# setup, including finding buttonNameLabel, is
        // skipped.
        if (UseLua("Awake"))
        {
            return;
        }

        if (ensureQuitBtn != null)
        {
            buttonNameLabel = ensureQuitBtn.GetComponentInChildren<Text>();
        }
    }

    public void Init(string info)
    {
        if (isUseLua) { CallMethod("Init", info); return; }

        Init(info, Color.white);
    }

    /// <summary>
    /// Message-only form: the confirm and quit buttons are hidden, leaving the close button and
    /// background to close the popup.
    /// </summary>
    public void Init(string info, Color color)
    {
        if (isUseLua) { CallMethod("Init", info, color); return; }

        tipsLabel.color = color;
        tipsLabel.text = info;
        ensureQuitBtn.gameObject.SetActive(false);
        quitBtn.gameObject.SetActive(false);

        UIEventListener.Get(closeBtn).onClick = ClosePop;
        UIEventListener.Get(background).onClick = ClosePop;

        GetComponent<UIPanel>().Order = UIPanel.nextUnusedDepth + 1;
      
    }

    /// <summary>
    /// The color set here stays because Init(info, tipsEnsure) does not touch the label color.
    /// </summary>
    public void Init(string info, Color color, Action tipsEnsure)
    {
        if (isUseLua) { CallMethod("Init", info, color, tipsEnsure); return; }

        tipsLabel.color = color;
        Init(info, tipsEnsure);
    }

    public void Init(string info, Action tipsEnsure, Action tipsQuit)
    {
        if (isUseLua) { CallMethod("Init", info, tipsEnsure, tipsQuit); return; }

        // Stored before delegating, since Init(info, tipsEnsure) sets only tipsEnsure.
        this.tipsQuit = tipsQuit;
        Init(info, tipsEnsure);
    }

    public void Init(string info, Action<ArrayList> tipsEnsure, ArrayList param)
    {
        if (isUseLua) { CallMethod("Init", info, tipsEnsure, param); return; }

        tipsEnsureWithParam = tipsEnsure;
        ensureParam = param;

        tipsLabel.text = info;
        tipsType = TipsType.Other;
        UIEventListener.Get(ensureQuitBtn).onClick = Ensure;
        UIEventListener.Get(closeBtn).onClick = ClosePop;
        UIEventListener.Get(quitBtn).onClick = ClosePop;
        UIEventListener.Get(background).onClick = ClosePop;
        GetComponent<UIPanel>().Order = UIPanel.nextUnusedDepth + 1;
    }

    public void Init(string info, Action tipsEnsure)
    {
        if (isUseLua) { CallMethod("Init", info, tipsEnsure); return; }
        tipsLabel.text = info;
        this.tipsEnsure = tipsEnsure;
        tipsType = TipsType.Other;
        UIEventListener.Get(ensureQuitBtn).onClick = Ensure;
        UIEventListener.Get(closeBtn).onClick = ClosePop;
        UIEventListener.Get(quitBtn).onClick = ClosePop;
        UIEventListener.Get(background).onClick = ClosePop;
        GetComponent<UIPanel>().Order = UIPanel.nextUnusedDepth + 1;
       
    }

    /// <summary>
    /// The background's BoxCollider is disabled whatever enableQuit is; when quitting is
    /// disallowed, the quit and close buttons are hidden and the confirm button moves to (0, -110,
    /// 0).
    /// </summary>
    public void Init(string info, Action tipsEnsure, bool enableQuit,string tittle=null)
    {
        if (isUseLua) { CallMethod("Init", info, tipsEnsure, enableQuit, tittle); return; }
        Init(info, tipsEnsure);
        if (tittle != null)
        {
            tittleLabel.text = tittle;
        }

        this.enableQuit = enableQuit;
        quitBtn.SetActive(enableQuit);
        closeBtn.SetActive(enableQuit);
        background.GetComponent<BoxCollider>().enabled = false;
        if (!enableQuit)
        {
            ensureQuitBtn.transform.localPosition = new Vector3(0, -110, 0);
        }
    }

    public void Init(string info, string buttonName, Action tipsEnsure)
    {
        if (isUseLua) { CallMethod("Init", info, buttonName, tipsEnsure); return; }

        // buttonNameLabel is found among the confirm button's children in Awake and may be null,
        // in which case the caption is left unchanged.
        if (buttonNameLabel != null)
        {
            buttonNameLabel.text = buttonName;
        }
        Init(info, tipsEnsure);
    }

    public void Init(string info, string buttonName, bool enableQuit, Action tipsEnsure)
    {
        if (isUseLua) { CallMethod("Init", info, buttonName, enableQuit, tipsEnsure); return; }
        Init(info, buttonName, tipsEnsure);
        closeBtn.SetActive(enableQuit);
    }

    public void InitOnTop(string info, bool enableQuit = false, Action tipsEnsure = null, Action tipsQuit = null)
    {
        if (isUseLua) { CallMethod("InitOnTop", info, enableQuit, tipsEnsure, tipsQuit); return; }
        this.tipsQuit = tipsQuit;
        Init(info, tipsEnsure);
        closeBtn.SetActive(enableQuit);
        // Replaces the order Init just set with nextUnusedDepth itself.
        GetComponent<UIPanel>().Order = UIPanel.nextUnusedDepth;
    }

    /// <summary>
    /// For TipsType.Other, both callback kinds run, whichever are set, before closing; for
    /// QuitGameTips the application is asked to quit before closing.
    /// </summary>
    private void Ensure(GameObject sender)
    {
        if (tipsType == TipsType.Other)
        {
            if (tipsEnsure != null)
            {
                tipsEnsure();
            }
            if (tipsEnsureWithParam != null)
            {
                tipsEnsureWithParam(ensureParam);
            }

            ClosePop();
            return;
        }
        else if (tipsType == TipsType.QuitGameTips)
        {
            Application.Quit();
        }
        ClosePop();
    }

    /// <summary>
    /// Button and background clicks arrive here, so tipsQuit runs before the popup closes; the
    /// parameterless ClosePop used after confirming skips it.
    /// </summary>
    private void ClosePop(GameObject sender)
    {
        if (tipsQuit != null)
        {
            tipsQuit();
        }
        PopViewManager.ClosePop(this.gameObject);
    }

    public void ClosePop()
    {
        PopViewManager.ClosePop(this.gameObject);
    }
}
