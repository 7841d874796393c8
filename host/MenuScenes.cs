/*
 * Builds the three menu scenes by creating canvases, UI graphics and controller objects and wiring
 * them into the public fields of the menu scripts. Splash shows only the menu canvas and hands the
 * disabled settings, exit and language canvases to mainScene. ChooseWeapon builds several
 * eight-element arrays indexed by the gun list, in which mostly only slot 0 starts visible.
 * LoadingBar makes a fill image that starts empty and a counter text.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The builders of the menu scenes "splash", "choose_weapon" and "LoadingBar".
/// </summary>
public static class MenuScenes
{
	public static void Splash()
	{
		Canvas menu = Build.Canvas("MenuCanvas", true);
		RectTransform screen = (RectTransform)menu.transform;
		BGScale background = Build.Raw("Background", menu).gameObject.AddComponent<BGScale>();
		// parentsize is the canvas's own RectTransform, which Build.Canvas sized to the screen.
		background.parentsize = screen;
		BTScale play = Build.ButtonImage("PlayBT", menu).gameObject.AddComponent<BTScale>();
		play.parentsize = screen;
		play.realwidth = 240f;
		play.realheight = 90f;
		Build.Raw("TapToPlay", menu).gameObject.AddComponent<On_Off111>();

		Canvas settings = Build.Canvas("SettingCanvas", false);
		Canvas exit = Build.Canvas("ExitCanvas", false);
		Canvas language = Build.Canvas("LanguageCanvas", false);

		mainScene main = Build.Obj("MainScene").AddComponent<mainScene>();
		main.Settingcanvas = settings;
		main.ExitCanvas = exit;
		main.changeLanluageCanvas = language;
		main.M_smallImg = Build.Raw("MusicOnImg", settings);
		// The "on" images start enabled and the "off" images disabled, so the settings first show
		// music and sound as on.
		main.M_BigImg = Build.Raw("MusicOffImg", settings, false);
		main.s_smallImg = Build.Raw("SoundOnImg", settings);
		main.S_BigImg = Build.Raw("SoundOffImg", settings, false);
		// Of the three controller buttons, only the steering one starts enabled.
		main.allControllerBT = new[] { Build.Raw("SteeringBT", settings), Build.Raw("ArrowBT", settings, false), Build.Raw("TiltBT", settings, false) };
		main.FBSharingObj = Build.Raw("FBSharingPanel", menu).gameObject;
		// The sharing panel sits on the menu canvas but starts inactive.
		main.FBSharingObj.SetActive(false);
	}

	/// <summary>
	/// Every array in ChooseWeapon is built with a count of 8 and indexes this list, so those
	/// counts must match its length or the builders throw.
	/// </summary>
	static readonly string[] guns = { "Pistol", "Shotgun", "AK47", "MachineGun", "RPG", "NewGun1", "NewGun2", "NewGun3" };

	public static void ChooseWeapon()
	{
		Canvas shop = Build.Canvas("ShopCanvas", true);
		Canvas videoAlert = Build.Canvas("Money_VideoAlert", false);
		Canvas noInternet = Build.Canvas("NoInternetAlert", false);
		GameObject models = Build.Obj("GunModels");

		chooseWeapons choose = Build.Obj("ChooseWeapons").AddComponent<chooseWeapons>();
		// Only i == 0 starts active, so the Pistol panel is the one shown first.
		choose.AllGUns = Build.Many(8, i => Build.UI(guns[i] + "Panel", shop.transform, i == 0));
		choose.AllGUnsObj = Build.Many(8, i =>
		{
			// The models go under GunModels, and again only the first starts active.
			GameObject model = Build.Obj(guns[i] + "Model", models.transform, "Untagged", i == 0);
			model.AddComponent<gunRotation>();
			return model;
		});
		choose.selectGuns = Build.Many(8, i => Build.Raw(guns[i] + "Highlight", shop, i == 0));
		// All eight lock images start enabled, while the equipped markers below all start
		// inactive.
		choose.Gun_loack = Build.Many(8, i => Build.Raw(guns[i] + "Lock", shop));
		choose.buyBT = Build.Many(8, i => Build.ButtonImage(guns[i] + "BuyBT", shop));
		choose.EQUIPEDImage = Build.Many(8, i => Build.UI(guns[i] + "Equipped", shop.transform, false));
		choose.total_moneyTXt = Build.Text("Money", shop);
		choose.Money_VideoAlert = videoAlert;
		choose.NoInternetAlert = noInternet;
		// The free-coin button lives on the video alert canvas, which starts disabled.
		choose.freeCoin = Build.ButtonImage("FreeCoinBT", videoAlert);
	}

	public static void LoadingBar()
	{
		Canvas loading = Build.Canvas("LoadingCanvas", true);
		Loading bar = Build.Obj("Loading").AddComponent<Loading>();
		bar.LevelSCR = Build.Image("LoadingBar", loading);
		// The bar starts with a fill of 0.
		bar.LevelSCR.fillAmount = 0f;
		bar.countertxt = Build.Text("Counter", loading);
	}
}
