/*
 * Indexes a view's UI children by name prefix and offers keyed helpers to read and change them.
 * During InitViewAwake, components whose names start with obj, btn, img, txt, sld, tog or drp go
 * into the matching dictionary. Buttons, sliders, toggles and dropdowns also get listeners that
 * forward the child's name and new value to the matching On...Action callback when one is set.
 * Every Get, Set and Update helper checks the key first and does nothing or returns null when it
 * is missing, so they find nothing before InitViewAwake has filled the dictionaries.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.Events;

public abstract partial class ViewMono : ViewBaseMono {

    protected ViewMono() : base() {
    }

    #region Default variable
    /// <summary>
    /// Keys are the exact GameObject names including the prefix, so callers pass for example
    /// "btnClose", not "Close".
    /// </summary>
    protected Dictionary<string, Transform> ObjectDict = new Dictionary<string, Transform>();
    protected Dictionary<string, Button> ButtonDict = new Dictionary<string, Button>();
    protected Dictionary<string, Image> ImageDict = new Dictionary<string, Image>();
    protected Dictionary<string, Text> TextDict = new Dictionary<string, Text>();
    protected Dictionary<string, Slider> SliderDict = new Dictionary<string, Slider>();
    protected Dictionary<string, Toggle> ToggleDict = new Dictionary<string, Toggle>();
    protected Dictionary<string, Dropdown> DropDownDict = new Dictionary<string, Dropdown>();
    #endregion

    #region Init
    /// <summary>
    /// The base Awake setup runs first, then each Init call scans one component type into its own
    /// dictionary, so these calls do not depend on each other's results.
    /// </summary>
    protected override void InitViewAwake() {
        base.InitViewAwake();

        InitButton();
        InitObject();
        InitText();
        InitImg();
        InitSlider();
        InitToggle();
        InitDropdown();
    }
    #endregion


    /// <summary>
    /// Restarts a registered child by switching it off and then on, so its enable-time behaviour,
    /// such as an animation, runs again. With flag false the order is reversed and the child ends
    /// up inactive. Dictionaries are checked in a fixed order, only the first match is toggled, and
    /// an unknown key does nothing.
    /// </summary>
    protected virtual void PlayOrStopGameObjAnim(string key, bool flag = true) {
        if (ObjectDict.ContainsKey(key)) {
            ObjectDict[key].gameObject.SetActive(!flag);
            ObjectDict[key].gameObject.SetActive(flag);
        } else if (ButtonDict.ContainsKey(key)) {
            ButtonDict[key].gameObject.SetActive(!flag);
            ButtonDict[key].gameObject.SetActive(flag);
        } else if (ImageDict.ContainsKey(key)) {
            ImageDict[key].gameObject.SetActive(!flag);
            ImageDict[key].gameObject.SetActive(flag);
        } else if (TextDict.ContainsKey(key)) {
            TextDict[key].gameObject.SetActive(!flag);
            TextDict[key].gameObject.SetActive(flag);
        } else if (SliderDict.ContainsKey(key)) {
            SliderDict[key].gameObject.SetActive(!flag);
            SliderDict[key].gameObject.SetActive(flag);
        } else if (ToggleDict.ContainsKey(key)) {
            ToggleDict[key].gameObject.SetActive(!flag);
            ToggleDict[key].gameObject.SetActive(flag);
        } else if (DropDownDict.ContainsKey(key)) {
            DropDownDict[key].gameObject.SetActive(!flag);
            DropDownDict[key].gameObject.SetActive(flag);
        }
    }

    #region Object
    //Object
    protected override void InitViewStart() {
        base.InitViewStart();
        PlayAnim();
    }

    private void InitObject() {
        // Passing true includes inactive children and this view's own transform, so the root is
        // registered too if its name starts with obj.
        Transform[] comps = transform.GetComponentsInChildren<Transform>(true);
        foreach (var item in comps) {
            if (item.name.StartsWith("obj")) {
                // On a duplicate name, the first object found in hierarchy order keeps the key.
                if (ObjectDict.ContainsKey(item.name)) {
                    Debug.LogError("Object Same Name:" + item.name);
                } else {
                    ObjectDict.Add(item.name, item);
                }
            }
        }
    }

    /// <summary>
    /// Returns null instead of throwing when the key is not registered; the other Get helpers
    /// follow the same pattern.
    /// </summary>
    protected virtual Transform GetObject(string key) {
        if (ObjectDict.ContainsKey(key)) {
            return ObjectDict[key];
        }
        return null;
    }

    /// <summary>
    /// Unknown keys are ignored without any log, unlike duplicate names during registration.
    /// </summary>
    protected virtual void SetObjectActive(string key, bool flag) {
        if (ObjectDict.ContainsKey(key)) {
            Transform item = ObjectDict[key];
            item.gameObject.SetActive(flag);
        }
    }

    #endregion

    #region Animation
    protected virtual string AnimType {
        get {
            return "None";
        }
    }

    void PlayAnim() {
    }

    public override void HideView() {
        base.HideView();
    }

    /// <summary>
    /// Calls ViewBaseMono's HideView directly, so an override of HideView in a subclass is not run
    /// on this path.
    /// </summary>
    protected virtual void RealHideView() {
        base.HideView();
    }

    protected virtual float AnimTime {
        get {
            return 0.3f;
        }
    }

    private Tweener AnimTweener {
        get;
        set;
    }
    private bool AnimInitState {
        get;
        set;
    }

    private Vector3 AnimTarget {
        get; set;
    }
    #endregion

    #region Listen

    // Button
    protected virtual void InitButton() {
        // Only buttons whose name starts with btn are registered and wired; other buttons in the
        // hierarchy keep their own listeners only.
        Button[] comps = transform.GetComponentsInChildren<Button>(true);
        foreach (var item in comps) {
            if (item.name.StartsWith("btn")) {
                var com = item;
                // A duplicate name is logged and gets no listener, so only the first button with
                // that name reports clicks.
                if (ButtonDict.ContainsKey(com.name)) {
                    Debug.LogError("Button Same Name:" + com.name);
                } else {
                    // The listener reads the button's name when the click happens and passes it to
                    // OnButtonAction only if a handler is assigned.
                    item.onClick.AddListener(() => {
                        if (OnButtonAction != null) {
                            OnButtonAction(com.name);
                        }
                    });
                    ButtonDict.Add(item.name, com);
                }
            }
        }
    }


    protected virtual Button GetButton(string key) {
        if (ButtonDict.ContainsKey(key)) {
            return ButtonDict[key];
        }
        return null;
    }

    /// <summary>
    /// Changes only whether the button accepts input; it stays visible, unlike SetButtonActive.
    /// </summary>
    protected virtual void SetButtonInteractable(string key, bool flag) {
        if (ButtonDict.ContainsKey(key)) {
            Button item = ButtonDict[key];
            item.interactable = flag;
        }
    }

    protected virtual void SetButtonActive(string key, bool flag) {
        if (ButtonDict.ContainsKey(key)) {
            Button item = ButtonDict[key];
            item.gameObject.SetActive(flag);
        }
    }



    //img
    protected virtual void InitImg() {
        Image[] comps = transform.GetComponentsInChildren<Image>(true);
        foreach (var item in comps) {
            if (item.name.StartsWith("img")) {
                if (ImageDict.ContainsKey(item.name)) {
                    Debug.LogError("Image Same Name:" + item.name);
                } else {
                    ImageDict.Add(item.name, item);
                }
            }
        }
    }

    /// <summary>
    /// The value is written as given, e.g. 0.25 shows a quarter of a filled image.
    /// </summary>
    protected virtual void SetImageFillAmount(string key, float val) {
        if (ImageDict.ContainsKey(key)) {
            Image item = ImageDict[key];
            item.fillAmount = val;
        }
    }

    protected virtual Image GetImg(string key) {
        if (ImageDict.ContainsKey(key)) {
            return ImageDict[key];
        }
        return null;
    }

    //Text

    protected virtual Text GetTxt(string key) {
        if (TextDict.ContainsKey(key)) {
            return TextDict[key];
        }
        return null;
    }


    protected virtual void InitText() {
        Text[] comps = transform.GetComponentsInChildren<Text>(true);
        foreach (var item in comps) {
            if (item.name.StartsWith("txt")) {
                if (TextDict.ContainsKey(item.name)) {
                    Debug.LogError("Text Same Name:" + item.name);
                } else {
                    TextDict.Add(item.name, item);
                }
            }
        }
    }

    protected virtual void UpdateText(string key, object val) {
        if (TextDict.ContainsKey(key)) {
            // Null becomes an empty string and anything else uses ToString, so 42 shows as "42".
            TextDict[key].text = val == null ? string.Empty : val.ToString();
        }
    }

    //Slider
    protected virtual void InitSlider() {
        Slider[] comps = transform.GetComponentsInChildren<Slider>(true);
        foreach (var item in comps) {
            if (item.name.StartsWith("sld")) {
                if (SliderDict.ContainsKey(item.name)) {
                    Debug.LogError("Slider Same Name:" + item.name);
                } else {
                    var com = item;
                    // Forwards every value change with the slider's name, e.g. ("sldVolume",
                    // 0.5f); assigning a different value through UpdateSliderValue also raises it.
                    item.onValueChanged.AddListener((float f) => {
                        if (OnSliderAction != null) {
                            OnSliderAction(com.name, f);
                        }
                    });
                    SliderDict.Add(item.name, item);
                }
            }
        }
    }

    protected virtual void SetSliderInteractable(string key, bool flag) {
        if (SliderDict.ContainsKey(key)) {
            Slider item = SliderDict[key];
            item.interactable = flag;
        }
    }


    protected virtual void SetSliderActive(string key, bool flag) {
        if (SliderDict.ContainsKey(key)) {
            Slider item = SliderDict[key];
            item.gameObject.SetActive(flag);
        }
    }

    protected virtual void UpdateSliderValue(string key, float val) {
        if (SliderDict.ContainsKey(key)) {
            Slider item = SliderDict[key];
            item.value = val;
        }
    }


    protected virtual Slider GetSlider(string key) {
        if (SliderDict.ContainsKey(key)) {
            return SliderDict[key];
        }
        return null;
    }


    //toggle
    void InitToggle() {
        Toggle[] comps = transform.GetComponentsInChildren<Toggle>(true);
        foreach (var item in comps) {
            // The duplicate check runs before the prefix check; since only tog names are ever
            // added, a name without that prefix never matches and is simply skipped.
            if (ToggleDict.ContainsKey(item.name)) {
                Debug.LogError("Toggle Same Name:" + item.name);
            } else if (item.name.StartsWith("tog")) {
                var com = item;
                // Reports each change as the toggle's name and its new isOn state.
                item.onValueChanged.AddListener((bool b) => {
                    if (OnToggleAction != null) {
                        OnToggleAction(com.name, b);
                    }
                });
                ToggleDict.Add(item.name, item);
            }

        }
    }

    protected virtual void SetToggleInteractable(string key, bool flag) {
        if (ToggleDict.ContainsKey(key)) {
            Toggle item = ToggleDict[key];
            item.interactable = flag;
        }
    }

    protected virtual void SetToggleActive(string key, bool flag) {
        if (ToggleDict.ContainsKey(key)) {
            Toggle item = ToggleDict[key];
            item.gameObject.SetActive(flag);
        }
    }

    /// <summary>
    /// Setting isOn to a different value raises onValueChanged, so OnToggleAction sees changes made
    /// from code as well as clicks.
    /// </summary>
    protected virtual void UpdateToggleValue(string key, bool val) {
        if (ToggleDict.ContainsKey(key)) {
            Toggle item = ToggleDict[key];
            item.isOn = val;
        }
    }



    //dropdown
    void InitDropdown() {
        Dropdown[] comps = transform.GetComponentsInChildren<Dropdown>(true);
        foreach (var item in comps) {
            if (item.name.StartsWith("drp")) {
                var com = item;
                if (DropDownDict.ContainsKey(com.name)) {
                    Debug.LogError("Dropdown Same Name:" + com.name);
                } else {
                    // Passes name, selected index and that option's label, e.g. index 2 with
                    // options A, B, C reports "C"; the label is read when the event fires, so it
                    // follows the current options list.
                    item.onValueChanged.AddListener((int b) => {
                        if (OnDropDownAction != null) {
                            OnDropDownAction(com.name, b, com.options[b].text);
                        }
                    });
                    // On pointer release, start polling for the dropdown's Canvas so it can be
                    // moved to the "UI Layer" sorting layer.
                    EventTriggerListener.Get(com.gameObject).onUp = (GameObject go) => {
                        StartCoroutine(SetDropDownOrder(com, "UI Layer"));
                    };
                    DropDownDict.Add(item.name, item);
                }

            }
        }
    }

    protected virtual void SetDropdownInteractable(string key, bool flag) {
        if (DropDownDict.ContainsKey(key)) {
            Dropdown item = DropDownDict[key];
            item.interactable = flag;
        }
    }


    protected virtual void SetDropdownActive(string key, bool flag) {
        if (DropDownDict.ContainsKey(key)) {
            Dropdown item = DropDownDict[key];
            item.gameObject.SetActive(flag);
        }
    }


    protected virtual void UpdateDropDownAllItem(string key, List<string> listItem) {
        if (DropDownDict.ContainsKey(key)) {
            Dropdown item = DropDownDict[key];
            // Replaces the whole options list with one option per string in the same order; a null
            // list makes Select throw before the dropdown is changed.
            List<Dropdown.OptionData> listData = listItem.Select(m => new Dropdown.OptionData(m)).ToList();
            item.options = listData;
        }
    }


    /// <summary>
    /// The list Canvas may not exist yet when the pointer is released, so this checks every 0.1
    /// seconds and sets its sorting layer once found. Index starts at 50 and drops after each miss,
    /// so the search gives up after 51 misses, about 5 seconds.
    /// </summary>
    IEnumerator SetDropDownOrder(Dropdown item, string orderName) {
        int Index = 50;//如果能找到或者时间结束就停止循环
        while (true) {
            // GetComponentInChildren also looks at the dropdown's own object and skips inactive
            // children.
            Canvas canvas = item.GetComponentInChildren<Canvas>();
            if (canvas != null) {
                canvas.sortingLayerName = orderName;
                yield break;
            } else {
                Index--;
                if (Index < 0) {
                    yield break;
                }
            }
            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// Selects the option at that index; a changed value raises onValueChanged and therefore
    /// OnDropDownAction.
    /// </summary>
    protected virtual void UpdateDropDownValue(string key, int val) {
        if (DropDownDict.ContainsKey(key)) {
            Dropdown item = DropDownDict[key];
            item.value = val;
        }
    }


    #endregion
}
