/*
 * Holds initialization and interstitial-loading flags that only this class can set.
 */
using UnityEngine;

namespace Prirarix.Base
{
    public class IronSourceEventListenerBase : MonoBehaviour
    {
        public bool isInitialized { get; private set; }
        public bool isLoadingInterstitial { get; private set; }
    }
}
