// Stands in for the CRIWARE file system SDK: installs (copies) a file from a URL or a local path.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

public static class CriFsUtility
{
	public static CriFsInstallRequest Install(string srcPath, string dstPath)
	{
		return new CriFsInstallRequest(srcPath, dstPath);
	}
}

/// <summary>
/// One copy running in the background. The first read of isDone waits for it to end, so a copy
/// started in one frame is done by the next.
/// </summary>
public class CriFsInstallRequest
{
	private static readonly HttpClient mClient = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
	private readonly Task mTask;

	public float progress { get; private set; }

	/// <summary>
	/// Null on success, else why the copy failed.
	/// </summary>
	public string error { get; private set; }

	public bool isDone
	{
		get
		{
			mTask.Wait();
			return true;
		}
	}

	internal CriFsInstallRequest(string srcPath, string dstPath)
	{
		mTask = Task.Run(() => Copy(srcPath, dstPath));
	}

	private void Copy(string srcPath, string dstPath)
	{
		try
		{
			string dir = Path.GetDirectoryName(dstPath);
			if (!string.IsNullOrEmpty(dir))
			{
				Directory.CreateDirectory(dir);
			}
			if (srcPath.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || srcPath.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
			{
				using (HttpResponseMessage response = mClient.GetAsync(srcPath).Result)
				{
					if (!response.IsSuccessStatusCode)
					{
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
						return;
					}
					File.WriteAllBytes(dstPath, response.Content.ReadAsByteArrayAsync().Result);
				}
			}
			else
			{
				// A local source may carry a query such as "?version=3"; the file is the part before it.
				int query = srcPath.IndexOf('?');
				string path = (query < 0) ? srcPath : srcPath.Substring(0, query);
				if (path.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
				{
					path = new Uri(path).LocalPath;
				}
				File.Copy(path, dstPath, true);
			}
			progress = 1.0f;
		}
		catch (Exception e)
		{
			error = (e is AggregateException && e.InnerException != null) ? e.InnerException.Message : e.Message;
		}
	}
}
