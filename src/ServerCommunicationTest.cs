/*
 * Login only writes a fixed debug message to the Unity console.
 */
using UnityEngine;

using Thunder;
using Thunder.Client;
using PlayFab;
using PlayFab.ClientModels;

public class ServerCommunicationTest : MonoBehaviour
{
    public void Login()
    {
        Debug.Log("Teste");
    }
}
