using System.Threading;

/// <summary>
/// Runs ThreadFunction once on a background thread; IsDone turns true when it returns.
/// </summary>
public abstract class ThreadedJob
{
    private Thread thread;
    private volatile bool isDone;

    public bool IsDone
    {
        get { return isDone; }
    }

    public virtual void Start()
    {
        isDone = false;
        thread = new Thread(Run);
        thread.IsBackground = true;
        thread.Start();
    }

    protected abstract void ThreadFunction();

    private void Run()
    {
        ThreadFunction();
        isDone = true;
    }
}
