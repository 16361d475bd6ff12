/// <summary>
/// Declares no members, so all its behaviour comes from MoonPlayerController.
/// </summary>
public class UniPlayerController : MoonPlayerController
{
}
