/*
 * Holds game-wide state shared by every scene through one lazily created instance. It is a plain
 * class, not a component, so the instance lives in a static field and keeps its values across
 * scene loads until the process ends. Callers read and write the public fields directly through
 * Instance, and nothing here validates or resets them.
 */
using UnityEngine;

public class GameManager
{
	private static GameManager instance;

	public bool WheelRotate = false;
	public int Btl1 = 0;
	public int Btl2 = 0;
	public int Btl3 = 0;
	public int Btl4 = 0;
	public int Btl5 = 0;
	public int Btl6 = 0;
	public int Btl7 = 0;
	public int Btl8 = 0;
	public int Btl9 = 0;
	public int Btl10 = 0;

	public int BottleBox = 0;
	public int BottleDustCount = 1;
	public int BottleLids = 1;
	public int Bottle = 1;

	public bool Spoon1 = false;
	public bool Spoon2 = false;

	public int spoonCount = 1;
	/// <summary>
	/// Selects which box DragBox treats as active: the object named "Box" plus this value, for
	/// example "Box1" at the start value of 1.
	/// </summary>
	public int Box = 1;

	public Vector3 v_LastPosition = Vector3.zero;
	public Vector3 v_CurrentPosition = Vector3.zero;
	public int i_TruckNo = 1;
	public int i_TruckColorNo = 3;
	public int i_SelectedCar = 1;
	public int i_SelectedColor = 1;
	public int i_SelectedTyre = 1;

	public bool b_FirstTimeGame = false;
	public bool b_IsFirstTime = true;
	public bool b_ratingDialogShown = false;
	
	public bool b_OneDirtDone = false;
	public bool b_TwoDirtDone = false;
	public bool b_ThreeDirtDone = false;
	public bool b_FourDirtDone = false;
	public bool b_FiveDirtDone = false;
	public bool b_SixDirtDone = false;


	public bool b_DirstCompleted = false;
	public bool b_SecondTyreDone = false;
	public bool b_ThirdTyreDone = false;
	public bool b_FirstTyreDone = false;

	public bool b_AllTyreDone = false;



	public bool b_SoapFirstPos = false;
	public bool b_SoapCompleted = false;
	public bool b_SoapUpdateStopper = false;


	public bool b_WaterShowerDone = false;
	public bool b_WaterShowerFirst = false;
	public bool b_WaterCompleted = false;


	public bool b_TowelDone = false;
	public bool b_TowelCompleted = false;



	public bool b_ShinerDone = false;
	public bool b_ShinerCompleted = false;


	public bool b_CrackFirstDone = false;
	public bool b_CrackSecondDone = false;
	public bool b_AllCrackDone = false;

	/// <summary>
	/// While this is true, TsAdsManager.RateUs and LoadMoreFun do nothing.
	/// </summary>
	public bool b_ExitDialogEnable = false;
	public bool b_BtnEnabled = false;

	public string s_DialogObjectName =string.Empty;

	public int i_SelectedSticker = 0;
	public int i_SelectedAddon = 0;
	public int i_SelectedLight = 0;
	public int i_SelectedSmiley = 0;
	public int i_SelectedBg = 0;

	public float f_StickerX = 0;
	public float f_StickerY = 0;
	public float f_SmileyX = 0;
	public float f_SmileyY = 0;
	public float f_AddonX = 0;
	public float f_AddonY = 0;
	public float f_SoapDummyValue = 1.5f;
	public float f_ShowerDummyValue = 2.4f;
	public bool isCarrotEnabled = false;

	public GameObject HandObject = null;
	/// <summary>
	/// Private, so Instance is the only way to get a GameManager.
	/// </summary>
	private GameManager(){}

	public static GameManager Instance{
		get{
			// Created on first access; later calls return the same object.
			if(instance == null){
				instance = new GameManager();
			}
			return instance;
		}
	}
}
