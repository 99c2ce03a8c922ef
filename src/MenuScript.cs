/*
 * Runs a Photon lobby: it connects at startup, lists open rooms as buttons, and creates or joins
 * rooms. It swaps between the Menu and Room object groups on entering or leaving a room. The
 * player name list is rebuilt on every join, connect and disconnect. The master client can start
 * the match once two players are present, and scene sync carries the others along.
 */
using UnityEngine;
using UnityEngine.UI;
public class MenuScript : Photon.MonoBehaviour
{
    [SerializeField]
    public InputField RoomName;
    [SerializeField]
    public byte RoomCount;

    public GameObject ButtonObj;
    public GameObject NameObj;
    public GameObject[] Room;
    public GameObject[] Menu;
    public Text Infotext;
    public GameObject room_list;
    void Update()
    {
        // Shows how many players are on the master server against a fixed cap of 20, refreshed
        // every frame.
        Infotext.text = PhotonNetwork.countOfPlayersOnMaster.ToString() + "/" + "20";
    }
    void Start()
    {
        PhotonNetwork.ConnectUsingSettings(string.Empty);
        // With this set, LoadLevel on the master client also loads the same scene on the other
        // clients in the room.
        PhotonNetwork.automaticallySyncScene = true;
    }
    public void OnCountChanged(int count)
    {
        // Maps a selector index to a room size of 2, 4, 6, 8 or 10, so index 3 gives 8; any other
        // index falls back to 2.
        switch (count)
        {
            case 0:
                RoomCount = 2;break;
            case 1:
                RoomCount = 4;break;
            case 2:
                RoomCount = 6;break;
            case 3:
                RoomCount = 8;break;
            case 4:
                RoomCount = 10;break;
            default:
                RoomCount = 2;
                break;
        }
    }
    void OnReceivedRoomListUpdate()
    {
        Transform content = room_list.transform;
        int count = content.childCount;
        for (int i = 0; i < count; i++)
        {
            // Old buttons are destroyed before new ones are made; Destroy takes effect at frame
            // end, so the childCount read above stays valid through the loop.
            Destroy(content.GetChild(i).gameObject);
        }
        foreach (RoomInfo game in PhotonNetwork.GetRoomList())
        {
            var _button = Instantiate(ButtonObj);
            _button.transform.parent = content;
            // The button is named after the room so ConnectButton can read the room name back from
            // it; _button is declared inside the loop, so each listener captures its own button.
            _button.name = game.name;
            _button.transform.Find("Text").GetComponent<Text>().text = game.name;
            _button.GetComponent<Button>().onClick.AddListener(() => { ConnectButton(_button.GetComponent<Button>()); } );
        }
    }
    void OnJoinedRoom()
    {
        foreach (GameObject item in Menu)
        {
            item.SetActive(false);
        }
        foreach (GameObject item in Room)
        {
            // Only the master client sees the Start item; every other Room item is shown.
            item.SetActive((item.name == "Start" && !PhotonNetwork.isMasterClient) ? false : true);
        }
        UpdatePlayerList();
    }
    void OnPhotonPlayerConnected()
    {
        UpdatePlayerList();
    }
    void OnPhotonPlayerDisconnected()
    {
        UpdatePlayerList();
    }
    void OnLeftRoom()
    {
        foreach (GameObject item in Menu)
        {
            item.SetActive(true);
        }
        foreach (GameObject item in Room)
        {
            item.SetActive(false);
        }
    }
    void UpdatePlayerList()
    {
        Transform content_Names = transform.Find("NameList");
        int nameCount = content_Names.childCount;
        for (int i = 0; i < nameCount; i++)
        {
            Destroy(content_Names.GetChild(i).gameObject);
        }
        foreach (var player in PhotonNetwork.playerList)
        {
            var _name = Instantiate(NameObj);
            _name.transform.parent = content_Names;
            _name.name = player.name+player.ID;
            _name.GetComponent<Text>().text = player.name+((player.isMasterClient)?"Leader":"Player") + " ID:"+player.ID;
        }
    }
    public void ConnectButton(Button but)
    {
        PhotonNetwork.JoinRoom(but.gameObject.name);
    }
    public void CloseRoom()
    {
        PhotonNetwork.LeaveRoom();
    }
    public void StartGame(string Change)
    {
        // Starting needs at least two players; hiding the room keeps it out of other clients' room
        // lists once play begins.
        if (PhotonNetwork.playerList.Length >= 2)
        {
            PhotonNetwork.room.visible = false;
            PhotonNetwork.LoadLevel(Change);
        }
    }
    
    public void CreateRoom()
    {
        if (RoomName.text != string.Empty)
        {
            RoomOptions roomOptions = new RoomOptions() { isVisible = true, maxPlayers = RoomCount };
            PhotonNetwork.CreateRoom(RoomName.text, roomOptions, TypedLobby.Default);
        }
    }
    public void ExitRoom()
    {
        if (PhotonNetwork.inRoom)
        {
            PhotonNetwork.LeaveRoom();
        }
    }
}
