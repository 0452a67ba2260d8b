using UnityEngine;

/// <summary>
/// Holds per-battle test settings; Start is empty, so nothing reads them here.
/// </summary>
public class BattleCheckScene : UnityEngine.MonoBehaviour
{
    public string[] battleIDs;
    public string[] unitIDs;
    /// <summary>
    /// Levels are stored as strings, not numbers.
    /// </summary>
    public string[] unitLvs;
    public string[] unitSpLvs;
    public string[] unitEquipSlots;

    // 최초 Scene 이 업로드 되고나서의 동작.
    void Start()
    {

    }
} // end BattleCheckScene
