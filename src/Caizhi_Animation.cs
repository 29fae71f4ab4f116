using UnityEngine;

public class Caizhi_Animation : MonoBehaviour {

	public GameObject[] caizhi;

	// Use this for initialization
	void Start () {
		// The three reveal chains start together and run in parallel, so caizhi must hold at least
		// 13 objects.
		Caizhi1_1 ();
		Caizhi2_1 ();
		Caizhi3_1 ();
	}
	
	/// <summary>
	/// 按顺序显示 ： 彩
	/// </summary>
	void Caizhi1_1(){
		caizhi [0].SetActive (true);
		// Invoke finds the next step by its method name, so renaming any step method silently
		// breaks the chain.
		Invoke ("Caizhi1_2",0.8f);
	}

	void Caizhi1_2(){
		caizhi [1].SetActive (true);
		Invoke ("Caizhi1_3", 1.2f);
	}

	void Caizhi1_3(){
		caizhi [2].SetActive (true);
	}

	/// <summary>
	/// 按顺序显示 ： 之
	/// </summary>
	void Caizhi2_1(){
		caizhi [3].SetActive (true);
		Invoke ("Caizhi2_2",0.5f);
	}
	
	void Caizhi2_2(){
		caizhi [4].SetActive (true);
		Invoke ("Caizhi2_3",0.8f);
	}
	
	void Caizhi2_3(){
		caizhi [5].SetActive (true);
		Invoke ("Caizhi2_4",1.2f);
	}
	
	void Caizhi2_4(){
		caizhi [6].SetActive (true);
	}

	/// <summary>
	/// 按顺序显示 ： 对象
	/// </summary>
	void Caizhi3_1(){
		caizhi [7].SetActive (true);
		Invoke ("Caizhi3_2",0.8f);
	}
	
	void Caizhi3_2(){
		caizhi [8].SetActive (true);
		Invoke ("Caizhi3_3",0.1f);
	}
	
	void Caizhi3_3(){
		caizhi [9].SetActive (true);
		Invoke ("Caizhi3_4",0.2f);
	}
	
	void Caizhi3_4(){
		caizhi [10].SetActive (true);
		Invoke ("Caizhi3_5",0.2f);
	}
	
	void Caizhi3_5(){
		caizhi [11].SetActive (true);
		Invoke ("Caizhi3_6",0.1f);
	}
	
	void Caizhi3_6(){
		caizhi [12].SetActive (true);
		// 0.8+0.1+0.2+0.2+0.1 = 1.4s to here, then 1.2s more, so the whole object hides at 2.6s,
		// after the last part of the second chain shows at 2.5s.
		Invoke ("HideObj",1.2f);
	}

	/// <summary>
	/// Deactivates the object this script is on, so every revealed part disappears together.
	/// </summary>
	void HideObj(){
		gameObject.SetActive (false);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
