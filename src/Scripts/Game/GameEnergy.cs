/*
 * Wires the child named ButtonEnergy so a click asks GamingMannger for the rock action, passes -50
 * to updataEnergy and then sets the energy-rock flag; ShowButtonFunc shows or hides that button.
 */
using UnityEngine;
public class GameEnergy : MonoBehaviour {
    public UISprite[] energyList;

    GameObject Button_Energy;
    float total_energy;
	// Use this for initialization
	void Awake () {
        Button_Energy = this.transform.Find("ButtonEnergy").gameObject;
        UIEventListener.Get(Button_Energy).onClick = BtEnergyBC;
	}
    void BtEnergyBC(GameObject p_t)
    {
        GamingMannger.Instance.getRockFunc();
        updataEnergy(-50);
        GamingMannger.Instance.setEnergyRock(true);
    }
    public void updataEnergy(float addenergy = 0)
    {
    }
    public void ShowButtonFunc(bool _isShow)
    {
        Button_Energy.SetActive(_isShow);
    }
}
