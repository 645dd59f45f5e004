// Stand-in for the ColorPicker asset: the host sets the colour the player picks.
using UnityEngine;
using UnityEngine.Events;

public class ColorPicker : MonoBehaviour
{
	public UnityEvent<Color> onValueChanged = new UnityEvent<Color>();

	// Цвет, выбранный игроком
	public Color CurrentColor
	{
		set { onValueChanged.Invoke(value); }
	}
}
