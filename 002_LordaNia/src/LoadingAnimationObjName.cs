/// <summary>
/// One constant, loading_lwf, distinct from CommonLoadUIObjName's loading_lwf_object.
/// </summary>
public static class LoadingAnimationObjName
{
	public const string loading_lwf = "loading_lwf";	// loading_lwf
}
