// Stand-in for QuickSDK's Unity plugin (quicksdk.QuickSDK): no sign-in or billing service here, so login fails and pay answers unpaid, through the listener set with setListener.
// Like the native SDK, it answers on a later frame, not inside the call.
using System;
using System.Collections;

namespace quicksdk
{
    public class QuickSDK
    {
        public const string NoService = "no QuickSDK service on this machine";

        static QuickSDK s_Instance;
        QuickSDKListener listener;

        public static QuickSDK getInstance() => s_Instance ?? (s_Instance = new QuickSDK());

        public void setListener(QuickSDKListener listener) => this.listener = listener;

        public void login()
        {
            Answer(l => l.onLoginFailed(new ErrorMsg { errMsg = NoService }));
        }

        public void pay(OrderInfo orderInfo, GameRoleInfo gameRoleInfo)
        {
            Answer(l => l.onPayFailed(new PayResult { cpOrderId = orderInfo.cpOrderID }));
        }

        void Answer(Action<QuickSDKListener> answer)
        {
            if (listener) listener.StartCoroutine(Later(listener, answer));
        }

        static IEnumerator Later(QuickSDKListener to, Action<QuickSDKListener> answer)
        {
            yield return null;
            answer(to);
        }

        // Nobody is signed in, so there is nothing to sign out of, and no role to report.
        public void logout() { }
        public void exit() { }
        public bool isChannelHasExitDialog() => false;
        public int channelType() => 0;
        public void createRole(GameRoleInfo gameRoleInfo) { }
        public void enterGame(GameRoleInfo gameRoleInfo) { }
        public void updateRole(GameRoleInfo gameRoleInfo) { }
        public void callFunction(FuncType funcType) { }
    }
}
