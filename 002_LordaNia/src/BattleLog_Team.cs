/*
 * Holds one team member's uniqid as text, unit id and level, copied from a UnitInfo by SetData.
 */
using static LordaNia.CGameClientProtocol;
/// <summary>
/// バトルログの要素達 
/// </summary>
public class BattleLog_Team
{
    public string unit_uniqid;
    public uint unit_id;
    public uint level;

    public void SetData(UnitInfo data)
    {
        this.unit_uniqid = data.unit_uniqid.ToString();
        this.unit_id = data.unit_id;
        this.level = data.level;
    }
}
