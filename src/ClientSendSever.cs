/*
 * Declares an empty class whose only constructor does nothing.
 */
using UnityEngine;
using UnityEngine.Networking;

public class ClientSendSever 
{
    public ClientSendSever()
    {

    }

}
