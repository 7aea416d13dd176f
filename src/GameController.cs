/*
 * Creates the login, pop-window and message controllers once and exposes them statically; repeated
 * Init calls are ignored.
 */
using UnityEngine;

public class GameController
{
    public static LoginController login;
    public static PopWinController popwin;
    public static MsgController msg;
    static bool IsInit;

    public static void Init()
    {
        if (IsInit)
            return;
        login = new LoginController();
        popwin = new PopWinController();
        msg = new MsgController();
        IsInit = true;
    }
}
