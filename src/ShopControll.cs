using UnityEngine;

//------------------------------------------------------------
// 闇の取引所 (画面の切り替えは GameControll.ButtonShop)
//------------------------------------------------------------
public class ShopControll : MonoBehaviour {
}
