/*
 * When it starts, spawns the networked player prefab at this object's position.
 */
using UnityEngine;

public class OnlineLoader : MonoBehaviour
{
    public string playerPrefab = "Player";
    void Start()
    {
        PhotonNetwork.Instantiate(playerPrefab, transform.position, Quaternion.identity, 0);
    }
}
