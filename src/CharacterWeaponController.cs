using UnityEngine;

/// <summary>
/// The player's weapons are its child objects, and only the current one is active.
/// </summary>
public class CharacterWeaponController : MonoBehaviour
{
    [HideInInspector]
    public int _WeaponIndex;
    [HideInInspector]
    public bool _isAttacking;

    public void Attack()
    {
        _isAttacking = true;
        Debug.Log("Attack with " + transform.GetChild(_WeaponIndex).gameObject.name);
    }

    public void ResetAttack()
    {
        _isAttacking = false;
    }

    /// <summary>
    /// Makes the next weapon the active one, wrapping round to the first.
    /// </summary>
    public void SwitchWeapon()
    {
        transform.GetChild(_WeaponIndex).gameObject.SetActive(false);
        _WeaponIndex = (_WeaponIndex + 1) % transform.childCount;
        transform.GetChild(_WeaponIndex).gameObject.SetActive(true);
    }
}
