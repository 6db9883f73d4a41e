/*
 * Drives an on/off toggle. Clicks on the checkbox's UIEventListener flip a private flag, and
 * SetCheck sets that flag from code. After either change, UpdateState shows or hides the label,
 * moves the button sprite to x = 35 or x = -35, and copies the flag onto the checkbox.
 */
using UnityEngine;

public class CUICheckSwitch : MonoBehaviour {
	public UICheckbox checkBox;
	private bool _check;
	public bool IsCheck {
		get { return _check;}
	}

	public UILabel labText;
	public UISprite sprButton;
	// Use this for initialization
	void Start () {

		UIEventListener listener = checkBox.GetComponent<UIEventListener>();
		// Without a UIEventListener on the checkbox, clicks never flip the flag, and only SetCheck
		// can change it.
		if(listener){
			listener.onClick = 
				(GameObject go)=>
			{
				_check = !_check;
				UpdateState();
			};
		}
		UpdateState();
	}




	// Update is called once per frame
	void Update () {
	
	}

	public void SetCheck(bool bCheck){
		_check = bCheck;
		UpdateState();
	}

	private void UpdateState(){
		if(_check){
			labText.gameObject.SetActive(true);
			sprButton.transform.localPosition = new Vector3(35,0,0);
			checkBox.isChecked = true;

		}else{
			labText.gameObject.SetActive(false);
			sprButton.transform.localPosition = new Vector3(-35,0,0);
			checkBox.isChecked = false;
		}
	}
}
