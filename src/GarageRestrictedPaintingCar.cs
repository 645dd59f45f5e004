/*
 * When the car stored under CarName is GAZ2403, shows the warning panel and hides every painting
 * button; for any other name it shows the buttons again and hides the panel.
 */
using System.Security.Cryptography;
using UnityEngine;

public class GarageRestrictedPaintingCar : MonoBehaviour 
{

	public GameObject RestrictedPaintingCarWarningPanel;
	public GameObject[]PaintingButtonsArray; 

	public void CarCheck()
	{
		if (CryptoSecure.Encrypt.GetString("CarName") == "GAZ2403") 
		{

			RestrictedPaintingCarWarningPanel.SetActive(true);

			foreach (GameObject PaintingButton in PaintingButtonsArray) 
			{

				PaintingButton.SetActive(false);
			}
		} 
		else
		{
			foreach (GameObject PaintingButton in PaintingButtonsArray) 
			{

				PaintingButton.SetActive(true);
				// Runs once per button, so with an empty array the panel keeps its current state.
				RestrictedPaintingCarWarningPanel.SetActive(false);
			}
		}
	}
}
