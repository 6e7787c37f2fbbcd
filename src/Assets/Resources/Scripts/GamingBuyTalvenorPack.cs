/*
 * Shows a purchase popup for one of two pack types. Awake finds the widgets under the "ui" child
 * and wires the buy and close buttons. onInitTalvenorPack must run before a purchase, because it
 * sets packtype and shopGoodId, which onClickBuyPack passes to SDKMannger.SetPayFunc together with
 * the matching success and failure callbacks on GamingMannger. Prices come from the ReadXml gift
 * table. Closing clears the global pause flag, while buying only hides the popup.
 */
using UnityEngine;

public class GamingBuyTalvenorPack : MonoBehaviour {
	private GameObject button_buyPack;
	private GameObject UI_obj;
	private UISprite sprite_Pack;
	private TalvenorPackType packtype;
	private GameObject buttonClose;
	private int shopGoodId;
	private gift shopGiftData;
	private UILabel giftBeforePrice;
	private UILabel giftNowPrice;
	// Use this for initialization
	void Awake() {
		Transform t_trans = transform.Find("ui");
		UI_obj = t_trans.gameObject;
		button_buyPack = t_trans.Find("Buttonbuy").gameObject;
		sprite_Pack = t_trans.Find("pack").GetComponent<UISprite>();
		UIEventListener.Get(button_buyPack).onClick = onClickBuyPack;
		buttonClose = t_trans.Find("Buttonclose").gameObject;
		UIEventListener.Get(buttonClose).onClick = onClickCloseUI;
		giftBeforePrice = t_trans.Find("beforprice").GetComponent<UILabel>();
		giftNowPrice = t_trans.Find("nowprice").GetComponent<UILabel>();
	}
	
	/// <summary>
	/// Plays the open animation and picks the sprite and goods id by type. For any type other than
	/// One or Two the sprite name stays empty and shopGoodId keeps whatever value it had before,
	/// which is 0 on first use.
	/// </summary>
	public void onInitTalvenorPack(TalvenorPackType t_type) {
		ScaleAnimation.Get(UI_obj);
		packtype = t_type;
		string t_packspriteName = string.Empty;
		if(t_type == TalvenorPackType.TalvenorPackType_One) {
			t_packspriteName = "shop_ban_22";
			shopGoodId = 1127;
		} else if(t_type == TalvenorPackType.TalvenorPackType_Two) {
			t_packspriteName = "shop_ban_23";
			shopGoodId = 1128;
		}
		sprite_Pack.spriteName = t_packspriteName;
		sprite_Pack.MakePixelPerfect();

		// When the goods id is not in the gift table, both price labels are hidden and
		// shopGiftData keeps its previous value.
		if(ReadXml.Instance.m_allGift.ContainsKey(shopGoodId)) {
			shopGiftData = ReadXml.Instance.m_allGift[shopGoodId];
			giftBeforePrice.text = "原价:" + shopGiftData.goods_primecost + "元";
			giftNowPrice.text = "现价:" + shopGiftData.goods_price + "元";
			// With no positive original price, the before-price label is hidden and the current
			// price is centred at x 0; otherwise it sits at x 130 beside the original price.
			if(shopGiftData.goods_primecost <= 0) {
				giftBeforePrice.gameObject.SetActive(false);
				giftNowPrice.transform.localPosition = new Vector3(0,giftNowPrice.transform.localPosition.y,0);
			} else {
				giftBeforePrice.gameObject.SetActive(true);
				giftNowPrice.transform.localPosition = new Vector3(130,giftNowPrice.transform.localPosition.y,0);
			}
		} else {
			giftBeforePrice.gameObject.SetActive(false);
			giftNowPrice.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// A pack type other than One or Two registers no payment, but the popup still hides.
	/// </summary>
	void onClickBuyPack(GameObject p_t) {
		AudioManager.Instance.playButtonClick();
		if(packtype == TalvenorPackType.TalvenorPackType_One) {
			SDKMannger.Instance.SetPayFunc(GamingMannger.Instance.buyTalvenorPack1Scuessful,GamingMannger.Instance.buyTalvenorPackFailed,shopGoodId);
		} else if(packtype == TalvenorPackType.TalvenorPackType_Two) {
			SDKMannger.Instance.SetPayFunc(GamingMannger.Instance.buyTalvenorPack2Scuessful,GamingMannger.Instance.buyTalvenorPackFailed,shopGoodId);
		}
		gameObject.SetActive(false);
	}
	
	void onClickCloseUI(GameObject p_t) {
		AudioManager.Instance.playButtonClose();
		Global.Instance.IsGamePause = false;
		gameObject.SetActive(false);
	}
}
