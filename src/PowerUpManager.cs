using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Power-ups bound to the player; their remaining time runs down each frame.
/// </summary>
public class PowerUpManager : MonoBehaviour
{
    public static PowerUpManager Instance;

    public List<PowerUpStatus> powerUps = new List<PowerUpStatus>();

    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        foreach (PowerUpStatus powerUp in powerUps)
        {
            powerUp.RemainingInSec = Mathf.Max(0f, powerUp.RemainingInSec - Time.deltaTime);
        }
    }

    public PowerUpStatus GetPowerUpStatusbyType(PowerUpType type)
    {
        return powerUps.Find(powerUp => powerUp.PowerUpType == type);
    }

    /// <summary>
    /// Binds a power-up that was not bought in the shop (a pickup); it replaces one of the same type.
    /// </summary>
    public void BindNonShopPowerUpToPlayer(PowerUpStatus status)
    {
        powerUps.RemoveAll(powerUp => powerUp.PowerUpType == status.PowerUpType);
        powerUps.Add(status);
    }
}
