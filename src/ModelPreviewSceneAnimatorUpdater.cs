/*
 * Picks one Animator layer by name for a model preview and gives it full weight. The choice
 * depends on the active scene, and for the bronze, silver and gold scenes it depends on the
 * sceneId of the account's last vehicle. If no name is chosen, or the Animator has no layer with
 * that name, the layer weights are left as they were. Otherwise every layer is set to 0 and the
 * chosen one to 1. All of this runs once, in Awake.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ModelPreviewSceneAnimatorUpdater : MonoBehaviour
{
    private Animator animator;

    void Awake()
    {
        animator = GetComponent<Animator>();
        if (animator == null)
        {
            // Destroy(this) removes only this component, and the return stops the code below from
            // using a null animator.
            Destroy(this);
            return;
        }

        // -1 matches what GetLayerIndex returns for an unknown layer name, so "no scene matched"
        // and "layer missing" end in the same no-op.
        int animatonIndexToTest = -1;
        AccountData accountData = AccountData.currentAccount;
        string sceneName = null;
        // Without a SceneManager_V2 instance, sceneName stays null and the animator is not
        // touched.
        if (SceneManager_V2.instance != null)
        {
            string activeSceneName = SceneManager_V2.instance.getActiveScene().sceneName;
            MonoBehaviour.print("ModelPreviewSceneAnimatorUpdater: " + activeSceneName);
            switch (activeSceneName)
            {
                case "night_train_new":
                    sceneName = "uptownTrain";
                    break;
                case "Restaurant_New_A":
                    sceneName = "angusBeef";
                    break;
                case "bronze":
                case "silver":
                case "gold":
                    // With no account or no last vehicle, the preview falls back to the
                    // uptownTrain layer.
                    if (accountData == null || accountData.invHandler.getLastVehicle(true) == null)
                    {
                        sceneName = "uptownTrain";
                    }
                    else
                    {
                        switch (accountData.invHandler.getLastVehicle(true).sceneId)
                        {
                            case 20:
                                sceneName = "adelleSports";
                                break;
                            case 21:
                            // Id 21 and any id not listed share the uptownTrain layer.
                            default:
                                sceneName = "uptownTrain";
                                break;
                            case 22:
                                sceneName = "otter";
                                break;
                            case 23:
                                sceneName = "whiteLeopard";
                                break;
                            case 24:
                                sceneName = "phantomSprinter";
                                break;
                            case 25:
                                sceneName = "mamba";
                                break;
                            case 26:
                                sceneName = "carolHatchback";
                                break;
                            case 27:
                                sceneName = "paceCoupe";
                                break;
                            case 28:
                                sceneName = "corolla";
                                break;
                            case 29:
                                sceneName = "collectiveMoneyBin";
                                break;
                            case 30:
                                sceneName = "ghostWagon";
                                break;
                            case 31:
                                sceneName = "goldfish";
                                break;
                            case 32:
                                sceneName = "gridlock";
                                break;
                            case 33:
                                sceneName = "beetle";
                                break;
                            case 34:
                                sceneName = "folie235";
                                break;
                            case 35:
                                sceneName = "silverGhosty";
                                break;
                        }
                    }
                    break;
            }
        }
        // Active scenes not named in the switch leave sceneName null, so no layer lookup happens.
        if (sceneName != null)
        {
            animatonIndexToTest = animator.GetLayerIndex(sceneName);
        }
        MonoBehaviour.print("ModelPreviewSceneAnimatorUpdater: " + animatonIndexToTest);
        if (animatonIndexToTest != -1)
        {
            // Every layer is zeroed first so that only the chosen layer has weight after the next
            // line.
            for (int i = 0; i < animator.layerCount; i++)
            {
                animator.SetLayerWeight(i, 0f);
            }
            animator.SetLayerWeight(animatonIndexToTest, 1f);
        }
    }
}
