using System.Threading;

/// <summary>
/// Runs ThreadFunction once on a background thread.
/// </summary>
public abstract class ThreadedJob
{
    private Thread thread;

    public virtual void Start()
    {
        thread = new Thread(Run);
        thread.IsBackground = true;
        thread.Start();
    }

    protected abstract void ThreadFunction();

    private void Run()
    {
        ThreadFunction();
    }
}
