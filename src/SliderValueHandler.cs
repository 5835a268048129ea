/*
 * Forwards a UI slider's value to a method chosen by name in the inspector, found on a named scene
 * object's named component.
 */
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
    [NonSerialized]
    private string arg;
    private GameObject targetGameobject;
    private Component comp;
    private MethodInfo method;

    private void Awake()
    {
        // Resolution happens once in Awake; a missing object or component leaves a null that the
        // following line dereferences, and a missing method makes the later Invoke throw.
        targetGameobject = GameObject.Find(target);
        comp = targetGameobject.GetComponent(componentName);
        method = comp.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    }
    private void Start() { }
    private void Update() { }

    private object[] getParams(ParameterInfo[] param)
    {
        object[] ret = new object[param.Length];
        for (int i = 0; i < param.Length; i++)
        {
            Type type = param[i].ParameterType;
            // Parameters are filled by type: a slider at 3.7 passes 3.7 to a float, 3 to an int
            // after truncation, and the text "3.7" to a string; any other parameter gets its
            // declared default or null.
            if (type == typeof(string)) ret[i] = arg;
            else if (type == typeof(float)) ret[i] = slider.value;
            else if (type == typeof(int)) ret[i] = (int)slider.value;
            else ret[i] = param[i].HasDefaultValue ? param[i].DefaultValue : null;
        }
        return ret;
    }

    public void SliderValueChanged()
    {
        // arg is refreshed before getParams runs, so string parameters receive the current value
        // rather than the previous one.
        arg = slider.value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        if (sliderText != null) sliderText.text = arg;
        method.Invoke(comp, getParams(method.GetParameters()));
    }
}
