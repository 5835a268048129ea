/*
 * Turns the public methods of a set of target objects into named commands that can be listed by
 * prefix and run by name. The constructor reflects over each target's type once and keeps the
 * resulting MethodInfo list. Invoke looks a name up in that list, fills every parameter from its
 * default value and calls the method on a matching target. OpenConsole creates a window GameObject
 * on first use and reuses it afterwards.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class CommandConsole
{
    /// <summary>
    /// May hold the same method more than once when two targets share a type.
    /// </summary>
    private List<MethodInfo> commands;
    private CommandConsoleWindow consoleWindow;

    public object[] targets { get; private set; }

    /// <summary>
    /// The commands are the targets' public methods, less those every MonoBehaviour or object has.
    /// </summary>
    public CommandConsole(params object[] targets)
    {
        this.targets = targets;
        commands = new List<MethodInfo>();
        foreach (object target in targets)
            foreach (MethodInfo method in target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
                if (!method.IsSpecialName && !method.DeclaringType.IsAssignableFrom(typeof(MonoBehaviour)))
                    commands.Add(method);
    }

    public bool Invoke(string methodName)
    {
        return Invoke(methodName, out _);
    }

    /// <summary>
    /// Runs the first command of that name that needs no argument, on the target that now holds its type.
    /// </summary>
    public bool Invoke(string methodName, out string message)
    {
        MethodInfo found = null;
        // Keeps the last same-named method unless it meets one whose parameters all have defaults,
        // which ends the search. Example: with Foo(int a) listed before Foo(), found ends as
        // Foo(); with only Foo(int a), it stays Foo(int a) and the call is refused below.
        foreach (MethodInfo method in commands)
        {
            if (method.Name != methodName) continue;
            found = method;
            if (System.Array.TrueForAll(method.GetParameters(), p => p.HasDefaultValue)) break;
        }
        if (found == null)
        {
            message = "Unknown command: " + methodName;
            return false;
        }
        ParameterInfo[] parameters = found.GetParameters();
        if (!System.Array.TrueForAll(parameters, p => p.HasDefaultValue))
        {
            message = "Needs arguments: " + Signature(found);
            return false;
        }
        // Static methods get a null target; otherwise the first target that is an instance of the
        // declaring type is used.
        object target = found.IsStatic ? null : System.Array.Find(targets, t => found.DeclaringType.IsInstanceOfType(t));
        if (!found.IsStatic && target == null)
        {
            message = "No target for " + methodName;
            return false;
        }
        // An exception thrown by the command comes out of MethodInfo.Invoke as a
        // TargetInvocationException and is not caught here.
        object result = found.Invoke(target, System.Array.ConvertAll(parameters, p => p.DefaultValue));
        // A null result prints as nothing after "returned".
        message = found.ReturnType == typeof(void) ? "Called " + methodName : methodName + " returned " + result;
        return true;
    }

    public List<string> GetMethodNames(string startWith = "")
    {
        List<string> names = new List<string>();
        foreach (MethodInfo method in commands)
            if (method.Name.StartsWith(startWith) && !names.Contains(method.Name))
                names.Add(method.Name);
        return names;
    }

    public List<string> GetMethodNamesAndParams(string startWith = "")
    {
        List<string> names = new List<string>();
        foreach (MethodInfo method in commands)
            if (method.Name.StartsWith(startWith))
                names.Add(Signature(method));
        return names;
    }

    static string Signature(MethodInfo method) =>
        method.Name + "(" + string.Join(", ", System.Array.ConvertAll(method.GetParameters(), p => p.ParameterType.Name + " " + p.Name)) + ")";

    public CommandConsoleWindow OpenConsole()
    {
        // Unity's == null is also true after the window is destroyed, so a destroyed window is
        // rebuilt rather than reused.
        if (consoleWindow == null)
            consoleWindow = new GameObject("CommandConsoleWindow").AddComponent<CommandConsoleWindow>();
        consoleWindow.gameObject.SetActive(true);
        return consoleWindow;
    }
}
