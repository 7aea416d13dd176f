/// <summary>
/// A buy request carrying the caller's string, with ShowLoadUI set to 1.
/// </summary>
public class BuyRequest:ClientRequest
{
	public BuyRequest(string data) 
	{
		base.headCode = Headcode.BUY_REQUEST;
		base.messageContent = data;
        ShowLoadUI = 1;
	}
}
