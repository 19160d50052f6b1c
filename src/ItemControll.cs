/*
 * Shows the item bag. Start loads a blank sprite and 105 item icons. DspUpdate fills each of the
 * 105 slots from TitleControll.g_info_itemNum: the icon and a "×n" count when n > 0, or the blank
 * sprite and empty text otherwise. ButtonClose hides the panel by moving it to (5000, 5000).
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// アイテム袋。アイテムのアイコンを持ち、所持しているアイテムを表示する。
/// </summary>
public class ItemControll : MonoBehaviour {

	public GameControll GcObject;
	public GameObject ItemPanel;
	public Image[] ItemImage = new Image[105];
	public Text[] ItemText = new Text[105];

	private Sprite BlankSprite;
	private Sprite[] ItemSprite = new Sprite[105];

	void Start () {
		int i = 0;

		BlankSprite = Resources.Load<Sprite>("Image/common/blank");
		// アイテム k のアイコンは icon-sozai-(k+1)
		for (i = 0; i < 105; i++) {
			ItemSprite[i] = Resources.Load<Sprite>("Image/kenkyu/icon-sozai-" + (i + 1).ToString());
		}
	}

	// アイコン取得
	public Sprite GetItemSprite(int kind) {
		// Gives null until Start has run, and a kind outside 0..104 throws.
		return ItemSprite[kind];
	}

	// 表示更新
	public void DspUpdate() {
		int i = 0;

		for (i = 0; i < 105; i++) {
			if (TitleControll.g_info_itemNum[i] > 0) {
				ItemImage[i].sprite = ItemSprite[i];
				ItemText[i].text = "×" + TitleControll.g_info_itemNum[i].ToString();
			} else {
				ItemImage[i].sprite = BlankSprite;
				ItemText[i].text = string.Empty;
			}
		}
	}

	// 閉じるボタン
	public void ButtonClose() {
		GcObject.setSetteiGamen(0);
		GcObject.SndSe1Play("cancel");
		ItemPanel.transform.localPosition = new Vector2(5000, 5000);
	}
}
