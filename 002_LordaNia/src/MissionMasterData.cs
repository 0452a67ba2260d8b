/*
 * Holds one mission's id, name, type, condition and value as plain public fields.
 */
using UnityEngine;

public class MissionMasterData
{
  public uint mId;
  public string mMissionName;
  public MISSION_TYPE mMissionType;
  public MISSION_CONDITION mMissionCondition;
  public uint mValue;
}
