/// <summary>
/// Controller subclass whose only member is an empty public constructor.
/// </summary>
public class LoginController : Controller
{
    public LoginController()
    {
    }
}
