/*
 * Shows boss health as a filled bar: Active records full HP and fills it, and Substract sets the
 * fill to current over full HP.
 */
using UnityEngine;
using UnityEngine.UI;

public class BossHealthUI : MonoBehaviour
{
    private void Start()
    {
    }

    public void Substract(int health)
    {
        this.CurrentHP = health;
        // Clamped only below: 30 of 120 gives 0.25, and negative HP gives 0.
        float num = (float)health / (float)this.FullHP;
        if (num < 0f)
        {
            num = 0f;
        }
        this.GreenBar.fillAmount = num;
    }

    public void Active(int health)
    {
        this.CurrentHP = health;
        this.FullHP = health;
        this.Substract(health);
    }

    public Image GreenBar;

    public Image RedBar;

    public int FullHP;

    public int CurrentHP;
}
