using System.Collections.Generic;
using System.Reflection;

public class CommandConsole
{
    private List<MethodInfo> commands;
    private CommandConsoleWindow consoleWindow;

    /// <summary>
    /// Only this class can replace the array, but callers can still change its elements.
    /// </summary>
    public object[] targets { get; private set; }

    public bool Invoke(string methodName)
    {
        return default;
    }

    public bool Invoke(string methodName, out string message)
    {
        message = null;
        return default;
    }

    public List<string> GetMethodNames(string startWith = "")
    {
        return null;
    }

    public List<string> GetMethodNamesAndParams(string startWith = "")
    {
        return null;
    }

    public CommandConsoleWindow OpenConsole()
    {
        return null;
    }
}
