using UnityEngine;

/// <summary>
/// Picker that cycles through stringValues with the left and right buttons, wrapping at both ends.
/// </summary>
public class CUISwitch : MonoBehaviour {
	public UIEventListener btnLeft;
	public UIEventListener btnRight;
	public UILabel labText;
	private int _index;
	public int Index{
		get { return _index;}
	}

	/// <summary>
	/// Default single entry, so _index 0 stays valid.
	/// </summary>
	public string[] stringValues = new string[1]{"value"};
	// Use this for initialization
	void Start () {
		if(stringValues == null)
		{
			stringValues = new string[1]{"value"};
			_index = 0;
		}
		btnLeft.onClick = 
				(GameObject go)=>
		{
			_index--;
			// Going below the first value wraps to the last.
			if(_index < 0){
				_index = stringValues.Length-1;
			}
			UpdateText();
		};
		btnRight.onClick = 
				(GameObject go)=>
		{
			_index++;
			// Going past the last value wraps to the first.
			if(_index >= stringValues.Length){
				_index = 0;
			}
			UpdateText();
		};
			
		UpdateText();
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Null or empty arrays are ignored; an index past the end of a shorter array moves to its last
	/// value.
	/// </summary>
	public void SetListString(string[] values){
		if(values != null && values.Length > 0){
			stringValues = values;
			if(_index >= stringValues.Length){
				_index = stringValues.Length-1;
			}
		}
	}

	public void UpdateText(){
		if(labText != null && stringValues[_index] != null){
			labText.text = stringValues[_index];
		}
	}

	/// <summary>
	/// Out-of-range indices are ignored silently.
	/// </summary>
	public void SetIndex(int index){
		if(stringValues != null){
			if(index >= 0 && index < stringValues.Length){
				_index = index;
				UpdateText();
			}
		}
	}
}
