using UnityEngine;

/// <summary>
/// Shows the result of a level: the level-complete panel when a level is finished and the
/// game-over panel when the loader is hit. Play stops while either panel shows.
/// </summary>
public class GameManager : MonoBehaviour
{
    public GameObject LevelCompletePanel;
    public GameObject GameOverPanel;

    void Start()
    {
        // timeScale persists across scene loads, so a scene entered after a result would stay frozen
        // without this reset.
        Time.timeScale = 1;
        LevelCompletePanel.SetActive(false);
        GameOverPanel.SetActive(false);
    }

    public void LevelComplete()
    {
        Time.timeScale = 0;
        LevelCompletePanel.SetActive(true);
    }

    public void GameOver()
    {
        Time.timeScale = 0;
        GameOverPanel.SetActive(true);
    }
}
