#if BATTLE_DEBUG_UI
using UnityEngine;

public class BattleDebugSetting : MonoBehaviour
{
} // end BattleDebugSetting

#endif // BATTLE_DEBUG_UI
