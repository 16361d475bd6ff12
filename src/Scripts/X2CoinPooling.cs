/// <summary>
/// Declares no members, so all its behaviour comes from CoinPooling.
/// </summary>
public class X2CoinPooling : CoinPooling
{
}
