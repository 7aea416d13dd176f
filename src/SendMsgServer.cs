/// <summary>
/// SendMsgServer declares no fields or methods and holds no state.
/// </summary>
public class SendMsgServer
{
}
