using UnityEngine;
using SydeRel;


namespace LordaNia
{
    public partial class CGameClientProtocol : CBaseWWWProtocol
{
/// <summary>
/// Version, id and name are compile-time constants shared by every instance of this protocol.
/// </summary>
private const string PROTOCOL_VER = "0.1";
private const int PROTOCOL_ID = 1;
private const string PROTOCOL_NAME = "game";

private string mUrl;
private int mSeq;
private string mSessionID;

/// <summary>
/// Starts with an empty address and session id and sequence zero, so nothing holds a value from an
/// earlier instance.
/// </summary>
public CGameClientProtocol()
{
    mUrl = string.Empty;
    mSeq = 0;
    mSessionID = string.Empty;
}
}
}
