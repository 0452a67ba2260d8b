/// <summary>
/// Result codes FTBSClientProtocol checks. ESUCCESS and EAUTH_5 are the server's SUCCESS and
/// ERROR_SESSION; EUNKNOWN is no server code, it marks a frame that carries no result.
/// </summary>
public enum ERROR_CODE {
	EUNKNOWN = -1,
	ESUCCESS = (int)RESULT_CODE.SUCCESS,
	EAUTH_5 = (int)RESULT_CODE.ERROR_SESSION,
}
