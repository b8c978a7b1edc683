/*
 * Casts a ray 1.5 units along this object's local down every frame and stores the hit result in
 * the static rayChk, which CraCntrl reads before paying out rope.
 */
using UnityEngine;


public class RayCast : MonoBehaviour
{

 public static bool rayChk;
 public static bool raybackchk;




	void Awake()
	{

		Debug.Log("Awake called");

	}

	void Start()
	{

		rayChk = false;

		raybackchk=false;

		Debug.Log("Start");

	}

	void Update()
	{
		
		
		Vector3 direction = transform.TransformDirection(Vector3.down);

		RaycastHit hit;


		if (Physics.Raycast(transform.position, direction, out hit,1.5f))
		{
		

			rayChk = true;

			Debug.Log("Detect ho gya hy");

		}

		else {

			rayChk = false;

		}

	
	}


}
