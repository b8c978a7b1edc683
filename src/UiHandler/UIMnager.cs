using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace UiHandler
{
	/// <summary>
	/// It has no behaviour, and attaching it changes nothing at runtime.
	/// </summary>
	public class UIMnager : MonoBehaviour {

		// Use this for initialization
		void Start () {

		}
		
		// Update is called once per frame
		void Update () {
		
		}
	}

}
