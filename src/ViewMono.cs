/*
 * Relays events from the view's uGUI controls to the delegates a mediator binds, and offers
 * name-based helpers to change those controls. Each Add method records a control in a dictionary
 * keyed by name and hooks a listener that calls the matching On...Action with that name. The
 * Remove methods detach every listener from the control and forget it. The update helpers find a
 * child by name under ShowObj and act on its component. The dictionaries are created in Awake, so
 * registration must happen after Awake has started.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 挂载在View上，用于将面板(Button、Toggle等)的回调进行中转。
/// 需要持有回调的UIBase继承此类。
/// </summary>
public abstract partial class ViewMono : ViewBaseMono
{
    ///Button委托池
    private Dictionary<string, Button> buttonPool;
    ///Toogle委托池
    private Dictionary<string, Toggle> tooglePool;
    ///Slider委托池
    private Dictionary<string, Slider> sliderPool;
    ///DropDown委托池
    private Dictionary<string, Dropdown> dropDownPool;
    /// <summary>
    /// These are assigned by MediatorMono.InitMediator and reset to null by its ClearView. The
    /// listeners read these fields at event time, so a delegate bound after the control was
    /// registered still takes effect.
    /// </summary>
    public Action<string> OnButtonAction = null;
    public Action<string, bool> OnToggleAction = null;
    public Action<string, float> OnSliderAction = null;
    public Action<string, int, string> OnDropDownAction = null;

    /// <summary>
    /// 得到在界面上展示的物体对象
    /// </summary>
    protected virtual GameObject ShowObj
    {
        // This is the root for all name lookups; subclasses can override it to search a narrower
        // object.
        get { return gameObject; }
    }

    protected override void Awake()
    {
        ///初始化委托池
        buttonPool = new Dictionary<string, Button>();
        tooglePool = new Dictionary<string, Toggle>();
        sliderPool = new Dictionary<string, Slider>();
        dropDownPool = new Dictionary<string, Dropdown>();
        // The pools are created before base.Awake, so a subclass's InitViewAwake can already
        // register controls.
        base.Awake();
    }
    #region UI组件的回调设置
    /// <summary>
    /// 注册Button
    /// </summary>
    /// <param name="btnName">真名字</param>
    /// <param name="btnScript">Button脚本</param>
    /// <param name="isClickSound">点击按钮是否有音效(默认为true)</param>
    protected virtual void AddButton(string btnName, Button btnScript, bool isClickSound = true)
    {
        // A name already in the pool is ignored, so no second listener is added under it. A
        // different control under a used name is not hooked at all.
        if (!buttonPool.ContainsKey(btnName))
        {
            buttonPool.Add(btnName, btnScript);
            btnScript.onClick.AddListener(delegate ()
            {
                // btnName is captured by the lambda, so each listener reports its own registered
                // name.
                OnButtonAction(btnName);
            });
        }
    }
    /// <summary>
    /// 注销Button
    /// </summary>
    /// <param name="btnName"></param>
    protected virtual void RemoveButton(string btnName)
    {
        foreach (var item in buttonPool)
        {
            // Breaking right after Remove is required, since continuing a foreach over a
            // Dictionary after changing it throws.
            if (btnName == item.Key)
            {
                // RemoveAllListeners drops every runtime listener on onClick, including any added
                // elsewhere.
                buttonPool[btnName].onClick.RemoveAllListeners();
                buttonPool.Remove(btnName);
                break;
            }
        }
    }
    /// <summary>
    /// 注册Toggle
    /// </summary>
    /// <param name="togName">真名字</param>
    /// <param name="togScript">Toggle脚本</param>
    /// <param name="isClickSound">点击按钮是否有音效(默认为true)</param>
    protected virtual void AddToggle(string togName, Toggle togScript, bool isClickSound = true)
    {
        // The same rule as for buttons applies: with a duplicate name, the first toggle stays
        // registered.
        if (!tooglePool.ContainsKey(togName))
        {
            tooglePool.Add(togName, togScript);
            togScript.onValueChanged.AddListener(delegate (bool flag)
            {
                // This fires for each isOn change, including changes set from code such as
                // UpdateToggle.
                OnToggleAction(togName, flag);
            });
        }

    }
    /// <summary>
    /// 注销Toggle
    /// </summary>
    /// <param name="togName"></param>
    protected virtual void RemoveToggle(string togName)
    {
        if (tooglePool.ContainsKey(togName))
        {
            tooglePool[togName].onValueChanged.RemoveAllListeners();
            tooglePool.Remove(togName);
        }
    }

    /// <summary>
    /// 添加回调Slider
    /// </summary>
    /// <param name="sldName">真名字</param>
    /// <param name="sldScript"></param>
    protected virtual void AddSlider(string sldName, Slider sldScript)
    {
        if (!sliderPool.ContainsKey(sldName))
        {
            sliderPool.Add(sldName, sldScript);
            sldScript.onValueChanged.AddListener(delegate (float val)
            {
                // Setting slider.value from code, as UpdateSlider does, also fires this.
                OnSliderAction(sldName, val);
            });
        }
    }

    protected virtual void RemoveSlider(string sldName)
    {
        if (sliderPool.ContainsKey(sldName))
        {
            sliderPool[sldName].onValueChanged.RemoveAllListeners();
            sliderPool.Remove(sldName);
        }
    }

    protected virtual void AddDropDown(string drpName, Dropdown drpScript)
    {
        if (!dropDownPool.ContainsKey(drpName))
        {
            dropDownPool.Add(drpName, drpScript);
            drpScript.onValueChanged.AddListener(delegate (int index)
            {
                // The option text at the chosen index is passed too; for example, index 2 of
                // options A, B, C sends "C".
                OnDropDownAction(drpName, index, drpScript.options[index].text);
            });
        }
    }
    protected virtual void RemoveDropDown(string drpName)
    {
        if (dropDownPool.ContainsKey(drpName))
        {
            dropDownPool[drpName].onValueChanged.RemoveAllListeners();
            dropDownPool.Remove(drpName);
        }
    }

    #endregion UI组件的回调设置
    #region 更新UI组件值
    protected virtual void UpdateText(string textName, string text, string content = "")
    {
        // Empty names and missing children are skipped silently.
        if (string.IsNullOrEmpty(textName))
            return;
        Text textScript = GetTextScript(textName);
        if (textScript == null)
            return;
        // Text and suffix are concatenated; for example, "100" with " x" gives "100 x".
        textScript.text = text + content;
    }
    protected virtual void UpdateText(string textName, System.Object intValue, string content = "")
    {
        if (string.IsNullOrEmpty(textName))
            return;
        Text textScript = GetTextScript(textName);
        if (textScript == null)
            return;
        // Any non-string value lands here and is formatted by ToString. For example, an int 250
        // with content "/500" shows "250/500". A null value throws.
        textScript.text = intValue.ToString() + content;
    }


    protected virtual void UpdateButtonName(string subButtonName, string content)
    {
        // The name must be that of the Text child, not of the button itself.
        Text text = GetTextScript(subButtonName);
        if (text)
        {
            text.text = content;
        }
    }

    protected virtual void UpdateImage(string imageName, string imagePath)
    {
        Image imgScript = GetImgScript(imageName);
        if (imgScript == null)
            return;
        // Resources.Load returns null for a missing path, which clears the image's sprite.
        imgScript.sprite = Resources.Load<Sprite>(imagePath);
    }
    protected virtual void UpdateImage(string imageName, Sprite sprite)
    {
        Image imgScript = GetImgScript(imageName);
        if (imgScript == null)
            return;
        imgScript.sprite = sprite;
    }


    /// <summary>
    /// 设置组件状态
    /// </summary>
    /// <param name="name">名称</param>
    /// <param name="active">状态</param>
    protected virtual void SetUIState(string name, bool active)
    {
        // This searches from gameObject rather than ShowObj, so an overridden ShowObj does not
        // apply here.
        Transform tran = GameObjectUtil.DeepFindChildTransformByName(gameObject, name);
        if (tran)
        {
            tran.gameObject.SetActive(active);
        }
    }

    protected virtual void SetTextColor(string textName, Color color)
    {
        Text text = GetTextScript(textName);
        // The named Text must exist, since its result is used without a check.
        text.color = color;
    }

    /// <summary>
    /// 设置按钮状态
    /// </summary>
    /// <param name="isAble">是否启用</param>
    /// <param name="btnName">按钮的名称</param>
    protected virtual void SetButtonState(bool isAble, string btnName)
    {
        Button btn = GetButtonScript(btnName);
        if (btn)
        {
            // A disabled button stays visible but stops taking clicks.
            btn.interactable = isAble;
        }
    }
    protected virtual void SetTextState(string name, bool active)
    {
        Text btn = GetTextScript(name);
        if (btn)
        {
            // This toggles the GameObject that holds the Text, not just the component, so its
            // children follow.
            btn.gameObject.SetActive(active);
        }
    }
    protected virtual void SetImageState(string name, bool active)
    {
        Image btn = GetImgScript(name);
        if (btn)
        {
            btn.gameObject.SetActive(active);
        }
    }
    protected virtual void SetSliderState(string name, bool active)
    {
        Slider btn = GetSliderScript(name);
        if (btn)
        {
            btn.gameObject.SetActive(active);
        }
    }

    /// <summary>
    /// 更新Toggle
    /// </summary>
    /// <param name="toggleName"></param>
    /// <param name="isOn"></param>
    protected virtual void UpdateToggle(string toggleName, bool isOn)
    {
        Toggle toggle = GetToggleScript(toggleName);
        // The toggle must exist. Setting isOn raises onValueChanged, and so OnToggleAction, when
        // the value actually changes.
        toggle.isOn = isOn;
    }
    protected virtual void UpdateToggle(string toggleName, System.Object isOn)
    {
        Toggle toggle = GetToggleScript(toggleName);
        // The object must be a boxed bool; other types throw on unboxing.
        toggle.isOn = (bool)isOn;
    }

    protected virtual void UpdateSlider(string sliderName, float sliderVal, float bili = 1)
    {
        Slider slider = GetSliderScript(sliderName);
        // bili scales the value into slider range; for example, 50 with bili 100 sets 0.5.
        slider.value = sliderVal / bili;
    }
    protected virtual void UpdateSlider(string sliderName, System.Object sliderVal, float bili = 1)
    {
        Slider slider = GetSliderScript(sliderName);
        // Any boxed number is converted to float.
        slider.value = Convert.ToSingle(sliderVal) / bili;
    }
    #endregion 更新UI组件值
    #region 根据名字获取UI组件
    /// <summary>
    /// 查找可见物体底下的子物体对象，无论该对象是否激活
    /// </summary>
    /// <param name="oldTransFormName"></param>
    /// <param name="isShowName"></param>
    /// <returns></returns>
    public new Transform FindChildTransform(string oldTransFormName, bool isShowName = false)
    {
        // This delegates to GameObjectUtil.DeepFindChildTransformByName, starting from ShowObj;
        // every Get...Script helper below goes through here.
        return GameObjectUtil.DeepFindChildTransformByName(ShowObj, oldTransFormName);
    }


    private Text GetTextScript(string TextName)
    {
        Transform tran = FindChildTransform(TextName);
        if (!tran)
        {
            return null;
        }
        // A child found without a Text also yields null, so callers need to test only one result.
        return tran.GetComponent<Text>();
    }

    private Image GetImgScript(string imgName)
    {
        Transform imgPath = FindChildTransform(imgName);
        if (!imgPath)
        {
            return null;
        }
        return imgPath.GetComponent<Image>();
    }


    private Button GetButtonScript(string btnName)
    {
        Transform btnPath = FindChildTransform(btnName);
        if (!btnPath)
        {
            return null;
        }
        return btnPath.GetComponent<Button>();
    }

    private Toggle GetToggleScript(string tempName)
    {
        Transform togPath = FindChildTransform(tempName);
        if (!togPath)
        {
            return null;
        }
        return togPath.GetComponent<Toggle>();
    }
    private Slider GetSliderScript(string sldName)
    {
        Transform sldPath = FindChildTransform(sldName);
        if (!sldPath)
        {
            return null;
        }
        return sldPath.GetComponent<Slider>();
    }


    private RectTransform GetRectTransformScript(string name)
    {
        Transform rectPath = FindChildTransform(name);
        if (!rectPath)
        {
            return null;
        }
        return rectPath.GetComponent<RectTransform>();
    }
    #endregion 根据名字获取UI组件


    #region UI组件的自定义事件
    public void AddEventTriggers(EventTrigger trigger, EventTriggerType triggerType, UnityAction<BaseEventData> callback)
    {
        // Builds one entry for one event type and appends it; calling twice for the same type adds
        // a second entry.
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = triggerType;//绑定触发类型
        entry.callback.AddListener(callback);//绑定事件
        trigger.triggers.Add(entry);
    }
    public void AddEventTriggers(string btnName, EventTriggerType triggerType, UnityAction<BaseEventData> callback)
    {
        // The named child must exist and already carry an EventTrigger; neither is created here.
        EventTrigger trigger = GetButtonScript(btnName).GetComponent<EventTrigger>();
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = triggerType;//绑定触发类型
        entry.callback.AddListener(callback);//绑定事件
        trigger.triggers.Add(entry);
    }
    public void AddEventTriggers(Func<bool> CallBackBoolIsDo, EventTrigger.Entry entry, EventTrigger trigger)
    {
        // Without a condition the entry is always added.
        CallBackBoolIsDo = CallBackBoolIsDo ?? (() => { return true; });
        if (CallBackBoolIsDo())
        {
            trigger.triggers.Add(entry);
        }
    }
    public void AddEventTriggers(EventTrigger.Entry entry, EventTrigger trigger)
    {
        // Appends the prepared entry without a condition, the same as the conditional overload
        // given a null condition.
        trigger.triggers.Add(entry);
    }
    #endregion UI组件的自定义事件
}
