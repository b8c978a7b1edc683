/*
 * Scrolls the main texture along x at Scrollx units per second while
 * RCC_UIController.AccelratorChk is set, and the opposite way while BreakChk is set; BreakChk wins
 * when both are set.
 */
using UnityEngine;

public class TextureMove : MonoBehaviour {

	public float Scrollx=5;

	void Start(){
	
	}
	void Update(){
		float offset = Time.time * Scrollx;
		if (RCC_UIController.AccelratorChk) {
			GetComponent<Renderer> ().material.mainTextureOffset = new Vector3 (offset, 0f, 0f);
		}
		if (RCC_UIController.BreakChk) {
			GetComponent<Renderer> ().material.mainTextureOffset = new Vector3 (-offset, 0f, 0f);

		}
	}
}
