using UnityEngine;

/// <summary>
/// One pillar spot: drilling plays particles, and when the drill leaves, the pipe rises. Four
/// pillars end the level.
/// </summary>
public class PipeAnimation : MonoBehaviour
{
    public Animator Anim;
    public GameObject Pipe;
    /// <summary>
    /// Static and shared by all pillars, but every instance sets it to 0 in Start.
    /// </summary>
    public static int PillarCount;
    private GameManager myMethod;
    public ParticleSystem DrillParticle;
    public GameObject Sphere;
    // Start is called before the first frame update
    void Start()
    {
        myMethod = FindObjectOfType<GameManager>();
        PillarCount = 0;
        Anim = Pipe.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Every instance checks this; the first to see 4 resets the count, so LevelComplete is
        // queued once.
        if(PillarCount == 4)
        {
            PillarCount = 0;
            Invoke("LevelComplete", 1.5f);
        }
    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.tag =="Drill")
        {
            DrillParticle.Play();

        }
    }
    public void OnTriggerExit(Collider col)
    {
        if(col.tag =="Drill")
        {
          Sphere.GetComponent<MeshRenderer>().enabled = false;
            DrillParticle.Stop();
            // Counted on exit, not on enter, so a pillar only counts once the drill has pulled
            // out.
            PillarCount ++;
            Debug.Log("PipeTriggerExit");
            Anim.SetTrigger("PipeUpStart");
            // Turning the collider off stops this pillar from counting twice.
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }

    void LevelComplete()
    {
        myMethod.LevelComplete();
    }

}
