using UnityEngine;

/// <summary>
/// A car detail of a colour group. A tap makes the ColorPicker colour the detail's whole group;
/// each picked colour is kept and counted in the paint cost, and SetColor applies it to a chosen
/// group.
/// </summary>
public class GarageColorChoose : MonoBehaviour
{
	private Color DetailColor; // Цвет, который деталь получит при покраске

	void Start()
	{
		DetailColor = GetComponent<SpriteRenderer>().color; // Не выбранная деталь сохранит свой цвет
	}

	void OnMouseDown() // Нажатие по детали
	{
		ColorPicker Picker = FindObjectOfType<ColorPicker>();
		Picker.onValueChanged.RemoveAllListeners();
		foreach (GameObject Detail in GameObject.FindGameObjectsWithTag(tag)) // Вся цветовая группа
		{
			Picker.onValueChanged.AddListener(Detail.GetComponent<GarageColorChoose>().ColorChanged);
		}
	}

	void ColorChanged(Color PickedColor)
	{
		DetailColor = PickedColor;
		FindObjectOfType<GaragePaintingCost>().ColorWasChanged(true, tag);
	}

	public void SetColor()
	{
		if (CryptoSecure.Encrypt.GetString(tag) == tag + "Choosen") // Только выбранная группа
			GetComponent<SpriteRenderer>().color = DetailColor;
	}
}
