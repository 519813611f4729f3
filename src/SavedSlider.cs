/*
 * Stores a steering sensitivity in PlayerPrefs under key, shows it on two sliders and applies it
 * to mainSteering. Awake loads the value and replaces a stored 0 with 0.75. After that, each move
 * of mSlider saves the value, copies it to sSlider and applies it.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SavedSlider : UnityEngine.MonoBehaviour
{
	public string key;

	public mainSteering mainSteering;

	public UISlider mSlider;

	public UISlider sSlider;

	public SavedSlider()
	{
		key = "sensitivity";
	}

	public virtual void Awake()
	{
		mSlider.sliderValue = PlayerPrefs.GetFloat(key, 0f);
		mSlider.onValueChange = (UISlider.OnValueChange)OnSliderChange;
		// GetFloat without a default returns 0 for a missing key, so a first run also gets 0.75.
		if (PlayerPrefs.GetFloat(key) == 0f)
		{
			Debug.Log("zero wykryte, zmieniam na 0.75");
			PlayerPrefs.SetFloat(key, 0.75f);
		}
		mainSteering.sensitivity = PlayerPrefs.GetFloat(key);
		((UISlider)((Component)mSlider).GetComponent(typeof(UISlider))).sliderValue = mainSteering.sensitivity;
		((UISlider)((Component)sSlider).GetComponent(typeof(UISlider))).sliderValue = mainSteering.sensitivity;
	}

	public virtual void OnSliderChange(float val)
	{
		PlayerPrefs.SetFloat(key, val);
		// sSlider is set from the value just written, so both sliders show the same number.
		sSlider.sliderValue = PlayerPrefs.GetFloat(key, 0f);
		mainSteering.sensitivity = val;
	}

	public virtual void Main()
	{
	}
}
