using System;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class SliderValueHandler : MonoBehaviour
{
    public string target;
    public string componentName;
    public string methodName;
    public Slider slider;
    public TextMeshProUGUI sliderText;
    /// <summary>
    /// Not serialized, so this field is never saved with the scene or prefab and starts unset on
    /// every load.
    /// </summary>
    [NonSerialized]
    private string arg;
    private GameObject targetGameobject;
    private Component comp;
    private MethodInfo method;

    private void Awake() { }
    private void Start() { }
    private void Update() { }

    private object[] getParams(ParameterInfo[] param)
    {
        return default;
    }

    public void SliderValueChanged() { }
}
