using UnityEngine;

/// <summary>
/// The player's saved choices. Level is the level chosen last, kept in PlayerPrefs; 1 until one is
/// saved.
/// </summary>
public class Preferences
{
    public static readonly Preferences Instance = new Preferences();

    public int Level
    {
        get { return PlayerPrefs.GetInt("Level", 1); }
        set { PlayerPrefs.SetInt("Level", value); }
    }
}
