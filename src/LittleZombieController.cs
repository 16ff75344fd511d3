using UnityEngine;

/// <summary>
/// One zombie. It walks left, toward the player, at CurrentHorizontalSpeed units a second.
/// </summary>
public class LittleZombieController : MonoBehaviour
{
    /// <summary>
    /// 0 when spawned, so a zombie stands still until a wrong answer speeds it up.
    /// </summary>
    public float CurrentHorizontalSpeed;

    void Update()
    {
        transform.position = new Vector3(transform.position.x - CurrentHorizontalSpeed * Time.deltaTime,
            transform.position.y, transform.position.z);
    }
}
