using UnityEngine;

/// <summary>
/// Sits on the zombie hole. While enabled it spawns its zombie prefab at the hole every few seconds
/// of game time; while disabled it spawns nothing.
/// </summary>
public class HoldSpawnZombie : MonoBehaviour
{
    public GameObject _Zombie;

    public float _SpawnTime = 3f;

    float _Timer;

    void Update()
    {
        _Timer += Time.deltaTime;
        if (_Timer >= _SpawnTime)
        {
            _Timer = 0;
            Instantiate(_Zombie, transform.position, Quaternion.identity);
        }
    }
}
