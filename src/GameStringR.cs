/// <summary>
/// Texts shown by the shop; Shop puts the number of coins where the "$" stands.
/// </summary>
public class GameStringR
{
	public static string buySuccess = "Bought for $ coins";
	public static string noCoins = "Not enough coins: $ needed";
}
