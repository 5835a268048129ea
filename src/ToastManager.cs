/// <summary>
/// Short on-screen notices; the last one shown stays in CurrentToast.
/// </summary>
public partial class ToastManager
{
    public static ToastManager Instance { get; } = new ToastManager();

    public string AttackToast = "Attack";
    public string CurrentToast;

    public void ShowToast(string toast)
    {
        CurrentToast = toast;
    }
}
