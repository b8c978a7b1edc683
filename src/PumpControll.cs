/*
 * Rotates a six-joint pump arm and its cabin on each physics step from the ControlFreak2 axes
 * "PUD" and "PRL", truncated to int so that only 1 or -1 acts. Joints unfold in order from 6 to 1,
 * each once its predecessor passes a threshold angle, and fold back starting from joint 1. The
 * cabin turns about y within a window clamped to 90–270 degrees. ParticleBtnMethod counts calls
 * and plays the particle effect; the other public methods only set or clear private flags.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;


public class PumpControll : MonoBehaviour {
	[Header("Pumps")]
	public Transform Pump1;
	public Transform Pump2;
	public Transform Pump3;
	public Transform Pump4;
	public Transform Pump5;
	public Transform Pump6;
	

	Vector3 Pump6Rotation;
	Vector3 Pump5Rotation;
	Vector3 Pump4Rotation;
	Vector3 Pump3Rotation;
	Vector3 Pump2Rotation;
	Vector3 Pump1Rotation;


	bool PumpUpChk;
	bool PumpDownChk;
	bool CabinChkRight;
	bool CabinChkLeft;

	[SerializeField]
	float speed;

	float Pump6Angle;
	float Pump5Angle;
	float Pump4Angle;
	float Pump3Angle;
	float Pump2Angle;
	float Pump1Angle;
	float CabinAngle;

	public Transform CabinRotate;
	[SerializeField]
	float CabinSpeed;

	Vector3 CabinRotatePosition;



	public ParticleSystem ParticleBtn;

	public static int ParticleCount;

	public int PumpUpDownState;
	public int PumpRightLeftState;

	Vector3 tempV3;

	void Start()
	{
	  // The particle effect stays stopped until ParticleBtnMethod plays it.
	  ParticleBtn.Stop();
	  PumpUpChk = false;
	}

	void FixedUpdate()
	{
		#region Pumps And Cabins Rotation In Code 
		PumpUpDownState = (int)ControlFreak2.CF2Input.GetAxis("PUD");
		PumpRightLeftState = (int)ControlFreak2.CF2Input.GetAxis("PRL");
		// All six joints use the same step, 1.5 × speed degrees per second scaled by
		// Time.deltaTime; with speed 10 that is 15 degrees per second.
		Pump6Rotation = new Vector3(0f, 0f, 1.5f * speed * Time.deltaTime);
		Pump5Rotation = new Vector3(0f, 0f, 1.5f * speed * Time.deltaTime);
		Pump4Rotation = new Vector3(0f, 0f, 1.5f * speed * Time.deltaTime);
		Pump3Rotation = new Vector3(0f, 0f, 1.5f * speed * Time.deltaTime);
		Pump2Rotation = new Vector3(0f, 0f, 1.5f * speed * Time.deltaTime);
		Pump1Rotation = new Vector3(0f, 0f, 1.5f * speed * Time.deltaTime);

		// The cabin step is -15 × CabinSpeed degrees per second about y. Positive input adds it
		// and negative input subtracts it.
		CabinRotatePosition = new Vector3(0, (-15) * CabinSpeed * Time.deltaTime, 0);

		// Angles are read once before the switches, so each condition tests values from before
		// this tick's rotations. A joint can therefore start only on the tick after its
		// predecessor crosses the threshold.
		Pump6Angle = Pump6.localEulerAngles.z;
		Pump5Angle = Pump5.localEulerAngles.z;
		Pump4Angle = Pump4.localEulerAngles.z;
		Pump3Angle = Pump3.localEulerAngles.z;
		Pump2Angle = Pump2.localEulerAngles.z;
		Pump1Angle = Pump1.localEulerAngles.z;
		CabinAngle = CabinRotate.localEulerAngles.y;


		switch (PumpUpDownState)
		{

			case 1:

			// Joint 6 opens from 0 up to 90 degrees. Each later joint opens once its predecessor
			// is past two degrees under that predecessor's own limit: 5 up to 100 after 6 passes
			// 88, 4 up to 210 after 5 passes 98, 3 up to 110, 2 up to 120 and 1 up to 180.
			if (Pump6Angle > -1 & Pump6Angle < 90)
			{
				Pump6.localEulerAngles += Pump6Rotation;

			}

			if (Pump6Angle > 88 & Pump5Angle < 100 & Pump5Angle >= 0)
			{
				Pump5.localEulerAngles += Pump5Rotation;

			}
			if (Pump5Angle > 98 & Pump4Angle < 210 & Pump4Angle >= 0)
			{

				Pump4.localEulerAngles += Pump4Rotation;

			}
			if (Pump4Angle > 208 & Pump3Angle < 110 & Pump3Angle >= 0)
			{
				Pump3.localEulerAngles += Pump3Rotation;

			}

			if (Pump3Angle > 108 & Pump2Angle < 120 & Pump2Angle >= 0)
			{
				Pump2.localEulerAngles += Pump2Rotation;

			}
			if (Pump2Angle > 118 & Pump1Angle < 180 & Pump1Angle >= 0)
			{
				Pump1.localEulerAngles += Pump1Rotation;

			}

			break;

			case -1:


			// Folding starts at joint 1, which closes while between 2 and 181 degrees. Each later
			// joint closes while above 1 degree and below a bound (122, 112, 212, 212, 92). It
			// needs only its predecessor's angle above 0, so several joints can fold in the same
			// tick.
			if (Pump1Angle < 181 & Pump1Angle > 2)
			{
				Pump1.localEulerAngles -= Pump1Rotation;
				Debug.Log("Pump1 Close " + Pump1.localEulerAngles.z);
				Debug.Log("Pump2 Close " + Pump2.localEulerAngles.z);
			}

			if (Pump1Angle > 0 && Pump2Angle < 122 && Pump2Angle > 1)
			{
				Pump2.localEulerAngles -= Pump2Rotation;

			}
			if (Pump2Angle > 0 && Pump3Angle < 112 & Pump3Angle > 1)
			{
				Pump3.localEulerAngles -= Pump3Rotation;

			}
			if (Pump3Angle > 0 & Pump4Angle < 212 & Pump4Angle > 1)
			{
				Pump4.localEulerAngles -= Pump4Rotation;

			}
			if (Pump4Angle > 0 & Pump5Angle < 212 & Pump5Angle > 1)
			{
				Pump5.localEulerAngles -= Pump5Rotation;

			}
			if (Pump5Angle > 0 & Pump6Angle < 92 & Pump6Angle > 1)
			{
				Pump6.localEulerAngles -= Pump6Rotation;

			}

			break;

		}

		switch (PumpRightLeftState)
		{

			case 1:
			// Positive input works while y is between 90 and 272, so a cabin left at exactly 270
			// by the clamp can still move, and y is clamped back into 90–270. With positive
			// CabinSpeed this lowers y: from 91, a 1.5-degree step gives 89.5, clamped to 90,
			// where the window closes.
			if (CabinRotate.localEulerAngles.y > 90 & CabinRotate.localEulerAngles.y < 270 + 2)
			{
				CabinRotate.localEulerAngles += CabinRotatePosition;
				tempV3 = CabinRotate.localEulerAngles;
				tempV3.y = Mathf.Clamp(CabinRotate.localEulerAngles.y, 90, 270);
				CabinRotate.localEulerAngles = tempV3;

				Debug.Log("Right " + CabinRotate.localEulerAngles.y );
			}
			break;

			case -1:


			// Negative input works from just above 87 up to 270, where the window closes; the
			// clamp keeps the result within 90–270.
			if (CabinRotate.localEulerAngles.y > 90 -3 & CabinRotate.localEulerAngles.y < 270)
			{
				CabinRotate.localEulerAngles -= CabinRotatePosition;
				tempV3 = CabinRotate.localEulerAngles;
				
				tempV3.y = Mathf.Clamp(CabinRotate.localEulerAngles.y, 90, 270);
				CabinRotate.localEulerAngles = tempV3;

				Debug.Log("Left " + CabinRotate.localEulerAngles.y );

			}

			break;

		}


		#endregion




	}

	#region PumpUp Down Methods

	public void PumpUp()
	{
		PumpUpChk = true;
		
	}
	public void PumpStop()
	{
		PumpDownChk = false;
		PumpUpChk = false;

		CabinChkLeft = false;
		CabinChkRight = false;
	}
	
	public void PumpDpwn()
	{
		PumpDownChk = true;
	}

	#endregion

	#region Cabin Right And Left Methods

	public void CabinRight()
	{
		CabinChkRight = true;
	}
	public void CabinLeft()
	{
		CabinChkLeft = true;
	}
	#endregion



	#region particle played methods
		
		/// <summary>
		/// ParticleCount is static, so calls add up across all PumpControll instances; nothing here
		/// resets it.
		/// </summary>
		public void ParticleBtnMethod()
		{
			ParticleCount++;
			ParticleBtn.Play();
		}
	#endregion



}
