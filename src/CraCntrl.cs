/*
 * Drives a crane rig every frame from four ControlFreak2 input axes: the boom's tilt, the rope
 * length, the telescoping boom sections and the cab's swing. Each movement is a per-second rate
 * scaled by Time.deltaTime. Rope pay-out reads the static RayCast.rayChk. Start raises the static
 * Parking.SlabsOnOffChk. The public methods at the end only raise private flags, and BoomStop
 * lowers all of them together.
 */
using UnityEngine;

public class CraCntrl : MonoBehaviour
{


	/// <summary>
	/// These four hold the axis values read in Update, truncated toward zero by the int cast, so
	/// only full deflection gives 1 or -1 and a reading of 0.9 becomes 0.
	/// </summary>
	public int BoomUpDownState;
	public int BoomRotateState;
	public int BoomIncDecState;
	public int RopIncDecState;

	public GameObject boom;
	public GameObject piston;
	public GameObject rop;
	public GameObject boomInce1;
	public GameObject boominc2;
	public GameObject boominc3;
	public GameObject boominc4;
	public GameObject rop3;
	public GameObject Hookobj;
	public GameObject cab;

	public Transform HookPosition;
	public Transform Hook;

	public GameObject CranPanel;
	bool boomchkUp, boomdownchk, ropIncchk, ropDecchk, boomincchk, boomdecchk,cabrightchk, cableftchk;



	void Start()
	{

		Parking.SlabsOnOffChk = true;

		CranPanel.SetActive(true);

		boomchkUp = false;

		boomdownchk = false;

		ropDecchk = false;

		ropIncchk = false;

		boomincchk = false;

		cabrightchk = false;

		cableftchk = false;


	}


	void Update()
	{

		#region Key Board Controll

		BoomUpDownState = (int)ControlFreak2.CF2Input.GetAxis("BUD");
		BoomRotateState = (int)ControlFreak2.CF2Input.GetAxis("BRL");
		BoomIncDecState = (int)ControlFreak2.CF2Input.GetAxis("BID");
		RopIncDecState = (int)ControlFreak2.CF2Input.GetAxis("RID");
		#endregion



		// Snaps the hook to its anchor every frame; the check skips this while either reference is
		// unassigned or destroyed.
		if (Hook && HookPosition)
		{
			Hook.position = HookPosition.position;
		}

		switch (BoomUpDownState)
		{

			case 1:
			// Positive input tilts the boom toward lower z, but only while z is strictly between
			// 320 and 360; at z = 330, one second of input gives 325. localEulerAngles reports z
			// in [0, 360), so a boom at 0 is outside both this window and the one for negative
			// input.
			if (boom.transform.localEulerAngles.z > 320)
			{
				if (boom.transform.localEulerAngles.z < 360)

				{
					boom.transform.Rotate(new Vector3(0, 0, -5) * Time.deltaTime);

					piston.transform.localScale += new Vector3(0.05f, 0, 0) * Time.deltaTime;

					piston.transform.localPosition += new Vector3(0.0018f, 0, 0) * Time.deltaTime;

					float ropAngle = rop.transform.localEulerAngles.z;

					// The rope's z angle grows each frame by 0.05% of its current value, without
					// Time.deltaTime: at 350 degrees that adds 0.175.
					rop.transform.localEulerAngles += new Vector3(0, 0, ropAngle * 0.0005f);
				}
			}
			break;

			case -1:
			// Negative input raises z while it is strictly between 318 and 358, two degrees below
			// the window used for positive input.
			if (boom.transform.localEulerAngles.z > 318)
			{
				if (boom.transform.localEulerAngles.z < 358)

				{
					boom.transform.Rotate(new Vector3(0, 0, 5) * Time.deltaTime);

					piston.transform.localScale += new Vector3(-0.05f, 0, 0) * Time.deltaTime;

					piston.transform.localPosition += new Vector3(-0.0018f, 0, 0) * Time.deltaTime;
				}
			}
			break;
		}




		#region Rop Controll Key Board




		switch (RopIncDecState)
		{
			case 1:
			// Rope pays out only while the RayCast object's downward ray finds nothing within 1.5
			// units.
			if (!RayCast.rayChk)
			{

				rop.transform.localScale += new Vector3(0.05f, 0, 0) * Time.deltaTime;

				rop.transform.localPosition -= new Vector3(0.00005f, 0, 0) * Time.deltaTime;



				piston.transform.localPosition += new Vector3(0.0018f, 0, 0) * Time.deltaTime;
			}
			break;


			case -1:

			// Reeling in stops once scale.x is 0.1 or less; the last step can carry it slightly
			// below 0.1.
			if (rop.transform.localScale.x > 0.1f)
			{



				rop.transform.localScale -= new Vector3(0.05f, 0, 0) * Time.deltaTime;



				piston.transform.localPosition -= new Vector3(0.0018f, 0, 0) * Time.deltaTime;
			}
			break;
		}

		#endregion


		switch (BoomIncDecState)
		{

			case 1:

			// Sections extend one after another: each grows by 0.05 per second in scale.x while it
			// is between 0 and 1.3, and the next starts only after the previous one has passed
			// 1.3. From 1.0, a section needs about 6 seconds to reach 1.3.
			if (boomInce1.transform.localScale.x > 0)
			{

				if (boomInce1.transform.localScale.x < 1.3)
				{


					boomInce1.transform.localScale += new Vector3(0.05f, 0, 0) * Time.deltaTime;

					boomInce1.transform.localPosition += new Vector3(0.00014f, 0, 0) * Time.deltaTime;


				}

			}
			// This runs in the same frame as the growth above, so the next section can start in
			// the frame where the previous one crosses 1.3.
			if (boomInce1.transform.localScale.x > 1.3)
			{

				if (boominc2.transform.localScale.x > 0)
				{

					if (boominc2.transform.localScale.x < 1.3)
					{


						boominc2.transform.localScale += new Vector3(0.05f, 0, 0) * Time.deltaTime;

						boominc2.transform.localPosition += new Vector3(0.00014f, 0, 0) * Time.deltaTime;


					}
				}
			}
			if (boominc2.transform.localScale.x > 1.3)
			{

				if (boominc3.transform.localScale.x > 0)
				{

					if (boominc3.transform.localScale.x < 1.3)
					{


						boominc3.transform.localScale += new Vector3(0.05f, 0, 0) * Time.deltaTime;

						boominc3.transform.localPosition += new Vector3(0.00014f, 0, 0) * Time.deltaTime;


					}
				}
			}
			if (boominc3.transform.localScale.x > 1.3)
			{

				if (boominc4.transform.localScale.x > 0)
				{

					if (boominc4.transform.localScale.x < 1.3)
					{


						boominc4.transform.localScale += new Vector3(0.05f, 0, 0) * Time.deltaTime;

						boominc4.transform.localPosition += new Vector3(0.00014f, 0, 0) * Time.deltaTime;


					}
				}
			}


			break;

			case -1:
			// The sections retract in order 4 to 1, each once the one after it is back at 1, while
			// its scale is in (1, 1.31). The 1.31 bound admits a section that overshot 1.3 while
			// extending.
			if (boominc4.transform.localScale.x > 1)
			{

				if (boominc4.transform.localScale.x < 1.31)
				{


					boominc4.transform.localScale -= new Vector3(0.05f, 0, 0) * Time.deltaTime;

					boominc4.transform.localPosition -= new Vector3(0.00014f, 0, 0) * Time.deltaTime;


				}
			}
			if (boominc4.transform.localScale.x <= 1)
			{

				if (boominc3.transform.localScale.x > 1)
				{

					if (boominc3.transform.localScale.x < 1.31)
					{


						boominc3.transform.localScale -= new Vector3(0.05f, 0, 0) * Time.deltaTime;

						boominc3.transform.localPosition -= new Vector3(0.00014f, 0, 0) * Time.deltaTime;


					}
				}
			}
			if (boominc3.transform.localScale.x <= 1)
			{

				if (boominc2.transform.localScale.x > 1)
				{

					if (boominc2.transform.localScale.x < 1.31)
					{


						boominc2.transform.localScale -= new Vector3(0.05f, 0, 0) * Time.deltaTime;

						boominc2.transform.localPosition -= new Vector3(0.00014f, 0, 0) * Time.deltaTime;


					}
				}
			}
			if (boominc2.transform.localScale.x <= 1)
			{

				if (boomInce1.transform.localScale.x > 1)
				{

					if (boomInce1.transform.localScale.x < 1.31)
					{


						boomInce1.transform.localScale -= new Vector3(0.05f, 0, 0) * Time.deltaTime;

						boomInce1.transform.localPosition -= new Vector3(0.00014f, 0, 0) * Time.deltaTime;


					}
				}
			}




			break;
		}
		#region Boom Rotate Key Board
		switch (BoomRotateState)
		{

			case 1:
			// The cab swings at 15 degrees per second about y, with no angle limit.
			cab.transform.Rotate(new Vector3(0, 15, 0) * Time.deltaTime);
			break;


			case -1:
			cab.transform.Rotate(new Vector3(0, -15, 0) * Time.deltaTime);
			break;

		}

		#endregion

	}




	#region Boom Up Down Metheod
	public void BoomUp()
	{
		boomchkUp = true;
	}
	/// <summary>
	/// Lowers all eight flags that the setter methods below can raise, whichever of them were set.
	/// </summary>
	public void BoomStop()

	{
		cabrightchk = false;
		boomchkUp = false;
		boomdownchk = false;
		ropIncchk = false;
		boomincchk = false;
		boomdecchk = false;
		ropDecchk = false;
		cableftchk = false;

	}
	public void BoomDown()
	{
		boomdownchk = true;
	}
	#endregion

	#region Rop Inc and Dec Methods
	public void RopIncrease()
	{
		ropIncchk = true;
	}

	public void RopDecMethod()
	{
		ropDecchk = true;
	}
	#endregion

	#region Boom Inc and Dec Methods
	public void BoomInc()
	{
		boomincchk = true;
	}
	public void boomDec()
	{
		boomdecchk = true;
	}

	#endregion

	#region Cabin Right and Left Methods
	public void CabRight()
	{
		cabrightchk = true;
	}
	public void Cableft()
	{
		cableftchk = true;
	}
	#endregion


}
