/*
 * Ends the game through the GameManager as soon as any collider tagged Load enters this object's
 * trigger.
 */
using UnityEngine;
using UnityEngine.UI;
//level 5
public class LoaderGameOver : MonoBehaviour
{
    public GameManager MyMethod;
    void Start()
    {
        MyMethod = FindObjectOfType<GameManager>();
    }

    void Update()
    {
        
    }
    public void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Load")
        {
            MyMethod.GameOver();
        }
    }

}
