using UnityEngine;

/// <summary>
/// Serializable record holding a usernames string and a passwords string.
/// </summary>
[System.Serializable]
public class GameData
{
    public string usernames;
    public string passwords;
}
