/*
 * Keeps a count of tyre-tagged colliders inside this trigger: each of the four tags adds one on
 * enter and subtracts one on exit. When the net count is exactly eight, Update starts the drilling
 * stage. It shows and fades the parking image, enables the drill machine, dummy truck and drill
 * audio, hides the loader truck and raises the static OrbitCamChk. FadeImageOff later hides the
 * image and resets the count.
 */
using UnityEngine;

public class Parking : MonoBehaviour
{

	int count;

	public GameObject DrillControll;

	public AudioSource DrillAudio;

	public UnityEngine.UI.Image ParkingImage;

	public GameManager GM;

	public GameObject DrillMachine;

	public GameObject LoaderTruck;

	Animator ParkImage;
	public GameObject TowerCraneCntrl;

	public GameObject TruckCameras;

	public GameObject TruckControll;

   public static bool SlabsOnOffChk;

	public static bool OrbitCamChk;

	public GameObject CrainCamObj;

	public GameObject Truck;
	public GameObject RccControll;

    public ParticleSystem DrillParticle;

	public GameObject DummyTruck;
	void Start()
	{
		DummyTruck.SetActive(false);
		OrbitCamChk = false;
		// CraCntrl.Start writes true to this same static flag.
		SlabsOnOffChk = false;
		ParkImage = ParkingImage.GetComponent<Animator>();
		count = 0;
		ParkingImage.gameObject.SetActive(false);
	}

	void Update()
	{
		// Only FadeImageOff resets count. Until it does, the pending FadeImageOff keeps this block
		// from running again. The orbit flag is set after 2 s and the image fades after 2.5 s.
		if (count == 8 && !IsInvoking("FadeImageOff"))
		{
			Invoke("Orbit", 2);
			ParkingImage.gameObject.SetActive(true);

			ParkImage.SetTrigger("FadeImageStart");

			OrbitCamChk = true;

			DrillControll.SetActive(true);

			Debug.Log("Parking  =" + count);

			DrillMachine.SetActive(true);

			DummyTruck.SetActive(true);

			DrillAudio.gameObject.SetActive(true);
			DrillAudio.Play();
			DrillParticle.Stop();

			LoaderTruck.SetActive(false);

			Invoke("FadeImageOff", 2.5f);
		}

	}
	/// <summary>
	/// Tags are compared exactly, so untagged colliders and those with other tags leave the count
	/// unchanged.
	/// </summary>
	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "tyre")
		{

			count = count + 1;

			Debug.Log("1st" + count);

			Debug.Log(col.gameObject.name);

		}
		if (col.gameObject.tag == "tyre1")
		{
			count = count + 1;


			Debug.Log("2st" + count);

		}
		if (col.gameObject.tag == "tyre2")
		{
			count = count + 1;


			Debug.Log("3st" + count);

		}
		if (col.gameObject.tag == "tyre3")
		{
			count = count + 1;


			Debug.Log("4st" + count);

		}
	}

	/// <summary>
	/// Mirrors OnTriggerEnter. A tagged collider that is still inside when FadeImageOff resets the
	/// count to 0 drives the count below zero when it leaves.
	/// </summary>
	public void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "tyre")
		{
			
			count = count - 1;

			Debug.Log("1st" + count);


		}
		if (col.gameObject.tag == "tyre1")
		{
			count = count - 1;

			Debug.Log("2st" + count);

		}
		if (col.gameObject.tag == "tyre2")
		{
			count = count - 1;

			Debug.Log("3st" + count);

		}
		if (col.gameObject.tag == "tyre3")
		{
			count = count -1;

			Debug.Log("4st" + count);

		}

	}

	public void ParkingMethod()
	{
		DrillMachine.SetActive(true);
	}

	/// <summary>
	/// ParkImage is the Animator on ParkingImage, so this hides the image shown in Update. After
	/// count returns to 0, the drilling block runs again only after eight more net entries.
	/// </summary>
	void FadeImageOff()
	{


		ParkImage.gameObject.SetActive(false);


		count = 0;

		
	}

	void Orbit()
	{
		OrbitCamChk = true;

	}
	

	

}
