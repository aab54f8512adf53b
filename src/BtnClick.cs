/*
 * Routes every UI button click to the handler for the current game screen. OnClick drops the click
 * while an ad is showing. Otherwise it stores the clicked button's GameObject name in the static
 * btnname, then switches on GameR.gameState to call exactly one screen's response method, on some
 * screens after shared CommonUI and AESWComm handlers. It then plays a click sound through one of
 * two sound objects, chosen by the loaded scene index.
 */
using System;
using UnityEngine;

public class BtnClick : MonoBehaviour 
{
	/// <summary>
	/// Overwritten on each accepted click before the state handler runs; it stays empty until the
	/// first click gets through.
	/// </summary>
	public static string btnname = "";
	// Use this for initialization
	void Start () 
	{
	}
	public void OnClick( ) 
    {
        // While AdmobAds.bShowAdmobIng is true, the click is ignored entirely, including the sound
        // at the end.
        if (AdmobAds.bShowAdmobIng)
        {
            return;
        }
        // When UIButton.current is null, this component's own GameObject name is stored instead.
        if (UIButton.current != null)
        {
            btnname = UIButton.current.gameObject.name;
        }
        else
        {
            btnname = this.name;
        }
        // A state with no case here calls no handler, but the click sound below still plays.
        switch (GameR.gameState)
        {
           case GameState.MAP:
				// Only CommonUI is null-checked. The screen scripts are called directly, so a
				// missing one throws here.
				if(CommonUI.commonUIScript)CommonUI.commonUIScript.CommonBtnResponse();
				MapUI.mapScript.MapBtnResponse();
				break;
            case GameState.WEAPON:
				if(CommonUI.commonUIScript)CommonUI.commonUIScript.CommonBtnResponse();
                // For WEAPON, EQUIP, SHOP2 and Attribute, AESWComm runs after CommonUI and before
                // the screen's own handler.
                AESWComm.aeswComm.AESWCommBtnResponse();
                WeaponUI.weaponUIScript.WeaponBtnResponse();
                break;
            case GameState.EQUIP:
				if(CommonUI.commonUIScript)CommonUI.commonUIScript.CommonBtnResponse();
                AESWComm.aeswComm.AESWCommBtnResponse();
                EquipUI.equipUIScript.EuipeBtnResponse();
                break;
            case GameState.SHOP2:
				if(CommonUI.commonUIScript)CommonUI.commonUIScript.CommonBtnResponse();
                AESWComm.aeswComm.AESWCommBtnResponse();
                ShopUI.shopUIScript.ShopBtnResponse();
                break;
            case GameState.Attribute:
				if(CommonUI.commonUIScript)CommonUI.commonUIScript.CommonBtnResponse();
                AESWComm.aeswComm.AESWCommBtnResponse();
                AttributeUI.attributeUIScript.AttributeBtnResponse();
                break;
            case GameState.RECOMMANDEQUIPED:
				if(CommonUI.commonUIScript)CommonUI.commonUIScript.CommonBtnResponse();
                RecommandEquiped.recommandEquipedScript.RecommandEquipedResponse();
                break;
            // SETTING, LEVEL and every state after MODE call only their own handler, with no
            // CommonUI or AESWComm step.
            case GameState.SETTING:    
                SettingUI.settingUIScript.SettingBtnResponse();
                break;
            case GameState.LEVEL:
                LevelUI.levelUIScript.LevelBtnResponse();
                break;
            case GameState.MODE:
				if(CommonUI.commonUIScript)CommonUI.commonUIScript.CommonBtnResponse();
                ModeUI.modeUIScript.ModeBtnResponse();
                break;
            case GameState.QAICOUNTSETTING:
                GCountAndAiUI.gCountAndAiUI.ResponseShowQAiCountSettingBtn();
                break;

            case GameState.GAMEPLAY:
                PlayUI.playUIScript.PlayBtnResponse();
                break;
            case GameState.PAUSE:
                PauseUI.pauseUIScript.PauseBtnResponse();
                break;
            case GameState.QGAMEOVER:
                OverUI.overUIScript.ResponseQOverBtn();
                break;
            case GameState.UPGRADEDEFENSE:
                UpgradeUI.upgradeUIScript.QUpgradeDefenseBtnResponse();
                break;
            case GameState.SHOPCOINS:
                ShopCoinsUI.shopCoinsUIScript.ShopCoinsBtnResponse();
                break;
            case GameState.LEVELSELECT:
                LevelInfoUI.levelInfoUIScript.LevelSelectedBtnResponse();
                break;
            case GameState.UPGRADETJ:
                UpgradeTjUI.upgradeTjUIScript.UpgradeDefenseTjBtnResponse();
                break;
            case GameState.WPTJ:
                TJWpUI.tJWpUIScript.TJWpBtnResponse();
                break;
            case GameState.GIFT:
                GiftUI.giftUIScript.GiftBtnResponse();
                break;
            case GameState.KEFU:
                KeFu.keFuScript.KeFuBtnResponse();
                break;

            case GameState.EXCHANGE:
                Exchange.exchangeScript.ExchangeBtnResponse();
                break;
            case GameState.NEWPGIFT:
                NewPGiftUI.newpGiftUIScript.NewPGiftBtnResponse();
                break;

            case GameState.RATE:
                PlayRateFps1.playRateScript.PlayRateBtnResponse();
                break;

        }
        // Scene index 0 plays the click through GameSoundResR, and any other scene through
        // GameSoundResPlayR.
        if (Application.loadedLevel == 0)
        {
            GameSoundResR.gameSoundRes.ButtonClick();
        }
        else
        {
            GameSoundResPlayR.gameSoundResPlayR.ButtonClick();
        }

    }

    /// <summary>
    /// Left empty, so a release on this button does nothing.
    /// </summary>
    public void OnRelase()
    {
    }

}
