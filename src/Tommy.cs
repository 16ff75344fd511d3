using UnityEngine;

/// <summary>
/// The player character.
/// </summary>
public class Tommy : MonoBehaviour
{
    [HideInInspector]
    public bool _isDead;

    /// <summary>
    /// Puts the player in its dead state, which nothing undoes.
    /// </summary>
    public void ActionDead()
    {
        _isDead = true;
        Debug.Log("Player is dead");
    }
}
