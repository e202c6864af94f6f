/*
 * Turns its RectTransform by -0.6 degrees about Z each frame, so spin speed follows frame rate.
 */
using UnityEngine;

[System.Serializable]
public class Special_Offer_Star_Rotate : MonoBehaviour
{
	private float speed;
	public Special_Offer_Star_Rotate()
	{
		speed = -0.6f;
	}

	public virtual void Update()
	{
		this.GetComponent<RectTransform>().Rotate(new Vector3(0f, 0f, speed));
		return;
	}
}
