// Stand-in for Unity Gaming Services Core: initialisation answers at once, nothing is contacted.
using System.Threading.Tasks;

namespace Unity.Services.Core
{
    public enum ServicesInitializationState { Uninitialized, Initializing, Initialized }

    public partial class InitializationOptions
    {
        internal string GameId;
    }

    public static partial class UnityServices
    {
        public static ServicesInitializationState State { get; private set; }

        public static Task InitializeAsync(InitializationOptions options)
        {
            State = ServicesInitializationState.Initialized;
            return Task.CompletedTask;
        }
    }
}
