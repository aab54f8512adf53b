/// <summary>
/// The screen the game is on; BtnClick routes each press by it. MAP comes first, so a new game
/// starts on the map. EXIT is set by ExitFps1 and has no case in BtnClick.
/// </summary>
public enum GameState
{
	MAP,
	WEAPON,
	EQUIP,
	SHOP2,
	Attribute,
	RECOMMANDEQUIPED,
	SETTING,
	LEVEL,
	MODE,
	QAICOUNTSETTING,
	GAMEPLAY,
	PAUSE,
	QGAMEOVER,
	UPGRADEDEFENSE,
	SHOPCOINS,
	LEVELSELECT,
	UPGRADETJ,
	WPTJ,
	GIFT,
	KEFU,
	EXCHANGE,
	NEWPGIFT,
	RATE,
	EXIT
}
