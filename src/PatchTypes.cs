/// <summary>
/// Result codes for the patch callbacks. The version check goes on after Success or Success2; each
/// later step goes on only after Success.
/// </summary>
public enum StatusCode
{
	Success,
	Success2,
	Fail,
	NeedUpdate,
	ClosedServer,
}

public delegate void PatchVersionCheckComplete(StatusCode _code, string _error);
public delegate void VersionCheckComplete(StatusCode _code, int _fileCount, long _totalSize, string _error);
public delegate void DownLoadComplete(StatusCode _code, int _count, int _total, long _currentSize, long _totalSize, string _error);
public delegate void PatchComplete();
