// Stand-in for QuickSDK's data types (quicksdk): UserInfo, ErrorMsg, PayResult, GameRoleInfo, OrderInfo, FuncType.
namespace quicksdk
{
    public class UserInfo
    {
        public string uid;
        public string token;
    }

    public class ErrorMsg
    {
        public string errMsg;
    }

    public class PayResult
    {
        public string cpOrderId;
    }

    public class GameRoleInfo
    {
        public string gameRoleBalance, gameRoleID, gameRoleLevel, gameRoleName, partyName, serverID, serverName, vipLevel,
            roleCreateTime, gameRoleGender, gameRolePower, partyId, professionId, profession, partyRoleId, partyRoleName, friendlist;
    }

    public class OrderInfo
    {
        public string goodsID, goodsName, goodsDesc, quantifier, extrasParams, callbackUrl, cpOrderID;
        public int count;
        public double amount;
        public double price;
    }

    public enum FuncType { LOGIN_SUCCESS }
}
