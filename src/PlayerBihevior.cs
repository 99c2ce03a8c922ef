/*
 * Controls one networked player in a turn-based grid game: only the owning client acts, and only
 * while hod marks its turn. Each move, attack or ten-second timeout ends the turn and hands it
 * through the SendForHod RPC to the player with the next higher Photon ID, wrapping to the lowest.
 * Food and dps changes go to other clients by RPC. Copies owned by others are retagged Enemy, so
 * raycasts and the shotgun pickup can target them.
 */
using System;using System.Collections;
using System.Collections.Generic;
using Completed;
using UnityEngine;
using UnityEngine.UI;

public class PlayerBihevior : Photon.MonoBehaviour
{
    public int food;
    public int dps;
    private Text dpsText;
    private Text foodText;
    private Animator animator;
    public AudioClip[] WeaponSounds;
    public LayerMask layer;
    /// <summary>
    /// Filled from the local client's Photon player when the component is created; NextPlayer uses
    /// it to find who comes after.
    /// </summary>
    public int ID = PhotonNetwork.player.ID;
    public bool hod =false;
    float Timer =0;
    public Text TimerText;
	void Update ()
    {
        if (Extensions.GetPhotonView(gameObject).isMine)
        {
            // The timer runs only during this player's turn; after ten seconds NextPlayer passes
            // the turn on and resets it to 0.
            if (hod) Timer += Time.deltaTime;
            if (Timer > 10)
            {
                NextPlayer();
            }
            TimerText.text = (hod) ? Mathf.Round(10-Timer).ToString() : "Waiting";
        }
	}
    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.CompareTag("Shotgun"))
        {
            animator.SetTrigger("Shotgun");
            SoundManager.instance.RandomizeSfx(WeaponSounds[0]);
            Destroy(other.gameObject);
            GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
            GameObject Closest = null;
            Vector3 Closest_Vector = new Vector3(999,999,999);
            foreach (GameObject item in enemies)
            {
                // Closest_Vector starts far away at (999,999,999), so the first enemy nearer than
                // that becomes the candidate; with no enemies Closest stays null and no damage is
                // dealt.
                if (Vector3.Distance(transform.position, item.transform.position) < Vector3.Distance(transform.position, Closest_Vector))
                {
                    Closest = item;
                    Closest_Vector = item.transform.position;
                }
            }
            if (Closest && Extensions.GetPhotonView(gameObject).isMine)
            {
                Closest.GetComponent<PlayerBihevior>().Damage(5);
            }
        }
    }
    void NextPlayer()
    {
        List<PhotonPlayer> NextPlayersList = new List<PhotonPlayer>();
        
        foreach (PhotonPlayer item in PhotonNetwork.otherPlayers)
        {
            // Example: with IDs 1, 3 and 5 and this ID 3, only 5 qualifies; with this ID 5 none
            // does, so the else branch wraps to the lowest ID, 1.
            if (item.ID > ID)
            {
                NextPlayersList.Add(item);
            }
        }
        PhotonPlayer NextPlayer;
        if (NextPlayersList.Count != 0)
        {
            NextPlayer = NextPlayersList[0];
            foreach (PhotonPlayer item in NextPlayersList)
            {
                if (NextPlayer.ID > item.ID) NextPlayer = item;
            }
        }
        else
        {
            NextPlayer = PhotonNetwork.playerList[0];
            foreach (PhotonPlayer item in PhotonNetwork.playerList)
            {
                if (NextPlayer.ID > item.ID) NextPlayer = item;
            }
        }
        hod = false;
        Timer = 0;
        // hod is cleared before the RPC, so the movement methods return early until this player is
        // handed the turn again; the receiver finds the next player's object by name, which
        // SendNames sets to the owner's name.
        Extensions.GetPhotonView(gameObject).RPC("SendForHod", NextPlayer, NextPlayer.name);
    }
    public void Damage(int dmg)
    {
        food -= dmg;
        UpdateFood();
    }
    bool CheckForObstacles(Vector2 vec)
    {
        // Casts one unit from the player's position along vec, against only the layers in layer;
        // true means the step is free.
        RaycastHit2D Hit = Physics2D.Raycast(new Vector2(transform.position.x, transform.position.y), vec, 1f, layer);
        if (Hit.transform == null)
        {
            return true;
        }
        else
        {
            if (Hit.transform.tag == "Enemy")
            {
                // Attacking deals the current dps, then lowers dps by the enemy's food with a
                // floor of 1, and costs 1 food. Example: dps 10 against food 4 deals 10 and leaves
                // dps 6; against food 15 dps becomes 1.
                var dmg = dps;
                dps -= Hit.transform.GetComponent<PlayerBihevior>().food;
                if (dps < 1) dps = 1;
                Hit.transform.GetComponent<PlayerBihevior>().Damage(dmg);
                food -= 1;
                UpdateFood();
                return false;
            }
            return false;
        }
    }
    
	void Start ()
    {
        TimerText = GameObject.Find("Menu").transform.Find("Canvas").Find("Text").GetComponent<Text>();
        // The master client takes the first turn.
        hod = PhotonNetwork.isMasterClient;
        animator = GetComponent<Animator>();
        dpsText = transform.Find("Canvas").Find("Dps_Text").GetComponent<Text>();
        foodText = transform.Find("Canvas").Find("Food_Text").GetComponent<Text>();
        photonView.RPC("SendNames", PhotonTargets.All);
        if (!Extensions.GetPhotonView(gameObject).isMine)
        {
            gameObject.tag = "Enemy";
            // Copies owned by other clients become Enemy on layer 8 and ask the owners to resend
            // their food and dps.
            gameObject.layer = 8;
        }
        if(!Extensions.GetPhotonView(gameObject).isMine) SendForUpdateFood();
    }
    void SendForUpdateFood()
    {
        Extensions.GetPhotonView(gameObject).RPC("SendFoodToOthersToSend",PhotonTargets.Others);
        
    }
    void UpdateFood()
    {
        dpsText.text = dps.ToString();
        foodText.text = food.ToString();
        photonView.RPC("SendFoodToOthers", PhotonTargets.Others, food, dps, Extensions.GetPhotonView(gameObject).name);
    }
    #region Movement

    public void Left()
    {
        if (!hod) return;
        // A blocked step, including an attack, still ends the turn; only a free step moves one
        // unit and costs one food.
        if (CheckForObstacles(Vector2.left))
        {
            transform.position += new Vector3(-1f,0,0);
            food--;
            UpdateFood();
        }
        NextPlayer();
    }

    public void Right()
    {
        if (!hod) return;
        if (CheckForObstacles(Vector2.right))
        {
            transform.position += new Vector3(1f, 0, 0);
            food--;
            UpdateFood();
        }
        NextPlayer();
    }

    public void Up()
    {
        if (!hod) return;
        if (CheckForObstacles(Vector2.up))
        {
            animator.SetTrigger("playerUp");
            transform.position += new Vector3(0, 1f, 0);
            food--;
            UpdateFood();
        }
        NextPlayer();
    }

    public void Down()
    {
        if (!hod) return;
        if (CheckForObstacles(Vector2.down))
        {
            animator.SetTrigger("playerDown");
            transform.position += new Vector3(0, -1f, 0);
            food--;
            UpdateFood();
        }
        NextPlayer();
    }
    #endregion

    #region Network
    [PunRPC]
    void SendFoodToOthers(int _food, int _dps, string _owner)
    {
        // The values apply only when this copy's owner matches the name sent, which UpdateFood
        // takes from the sender's object name.
        if (Extensions.GetPhotonView(gameObject).owner.name == _owner)
        {
            food = _food;
            dps = _dps;
            dpsText.text = dps.ToString();
            foodText.text = food.ToString();
        }
    }
    [PunRPC]
    void SendNames()
    {
        gameObject.name = Extensions.GetPhotonView(gameObject).owner.name;
    }
    [PunRPC]
    void SendFoodToOthersToSend()
    {
        UpdateFood();
    }
    [PunRPC]
    void SendForHod(string name)
    {
        GameObject.Find(name).GetComponent<PlayerBihevior>().hod = true;
    }
    #endregion
}
