using UnityEngine;

/// <summary>
/// 좀비 보스 (soiled city dungeon): climbs after the player; stairsCount is the stair it is on.
/// </summary>
public class BossZombiePlayerMove : MonoBehaviour
{
    public int stairsCount;
}
