/*
 * Runs a Unity patch flow against a remote patch server, keeping the local manifests version.dat
 * and downloaded_version.dat under AssetBundleManager.BaseDownloadingURL. StarPatch loads the
 * local manifests, then loadPatchListServer reads path_version.dat and reports the version
 * outcome. The caller then runs CreateDownLoadList, which fills _patchInfoList and totalSize, and
 * then StartDownload, which downloads that list. With no local version.dat entries it works in
 * archive mode: zips from ZipList.dat are extracted. Otherwise it works in per-file mode: files
 * whose hash differs from the server version.dat are fetched, and stale files are deleted.
 * SW_NewVersion is opened in CreateDownLoadList and closed in downloadGameData, so the two must
 * run in that order.
 */
#define _LIVE

using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using MyData.Data;
using Revolt3;
using AssetBundles;

public class PatchManager : MonoBehaviour
{
    /// <summary>
    /// Entries still to download, each with its size added to totalSize; built by
    /// CreateDownLoadList and consumed in order by downloadGameData.
    /// </summary>
    private List<PathInfo> _patchInfoList = new List<PathInfo>();
    /// <summary>
    /// Name-to-entry map from version.dat, overlaid with downloaded_version.dat; whether it is
    /// empty selects archive mode or per-file mode in CreateDownLoadList and downloadGameData.
    /// </summary>
    private Dictionary<string, PathInfo> _localPatchInfo = new Dictionary<string, PathInfo>();
    /// <summary>
    /// Filled only in archive mode, from downloaded_version.dat; archives listed here with the same
    /// hash and size as the server are skipped.
    /// </summary>
    private Dictionary<string, PathInfo> downloadedPatchInfo = new Dictionary<string, PathInfo>();
    
    /// <summary>
    /// Awake appends "Android" to this inspector value before any request is built from it.
    /// </summary>
    [SerializeField]
    string PatchUrl;

    /// <summary>
    /// Base URL for the current download set; downloadGameData appends each entry name to it, so it
    /// must stay as CreateDownLoadList last set it.
    /// </summary>
    private string DownloadUrl;

    /// <summary>
    /// Text after Utility.VersionType in path_version.dat, e.g. "3.7", which gives Highversion 3
    /// and Lowversion 7.
    /// </summary>
    public string AppVersion = string.Empty;
    private int Highversion;
    private int Lowversion;
    /// <summary>
    /// Parsed from the Utility.CheckServerType line; on live a value of 1 ends the version check
    /// with ClosedServer.
    /// </summary>
    private int CheckServer;

    /// <summary>
    /// Set once SqliteData.db has been fetched in this session, so later steps do not fetch it,
    /// string.dat and the platform file again.
    /// </summary>
    private bool IsLoadedSQLData;

    /// <summary>
    /// Invoked without null checks, so StarPatch must receive all four callbacks before any
    /// coroutine here runs.
    /// </summary>
    PatchVersionCheckComplete PatchVersionCheckCallback;
    VersionCheckComplete VersionCheckCallback;
    DownLoadComplete DownLoadCallback;
    PatchComplete PatchCompleteCallback;


    /// <summary>
    /// Record of entries completed in the current run; each line is "name,hash,size", so a
    /// restarted run can skip them.
    /// </summary>
    private System.IO.FileStream FS_NewVersion;
    private System.IO.StreamWriter SW_NewVersion;

    private bool isLoadedSQLData {get{ return IsLoadedSQLData; }set{ IsLoadedSQLData = value; }}

    void Awake()
    {
        AssetBundleManager.SetSourceAssetBundleDirectory(Utility.GetPlatformName() + "/");
        PatchUrl = Utility.Combine(PatchUrl, "Android");
    }

    /// <summary>
    /// Closing the writer flushes buffered lines, so entries finished before the object is
    /// destroyed are kept in downloaded_version.dat.
    /// </summary>
    void OnDestroy()
    {
        if(SW_NewVersion != null) SW_NewVersion.Close();
        if (FS_NewVersion != null) FS_NewVersion.Close();
    }

    /// <summary>
    /// Entry point: stores the callbacks, then reads the local manifests, which in turn starts the
    /// server version check.
    /// </summary>
    public void StarPatch(PatchVersionCheckComplete v_PatchVersionCheckCallback, VersionCheckComplete v_VersionCheckCallback, DownLoadComplete v_DownLoadCallback, PatchComplete v_PatchCompleteCallback)
    {
        PatchVersionCheckCallback = v_PatchVersionCheckCallback;
        VersionCheckCallback = v_VersionCheckCallback;
        DownLoadCallback = v_DownLoadCallback;
        PatchCompleteCallback = v_PatchCompleteCallback;
        
        loadPatchListLocal();
    }
    
    /// <summary>
    /// Each manifest line is "name,hash,size". Unlike the later loop, the version.dat loop does not
    /// skip blank lines, and a repeated name makes Dictionary.Add throw.
    /// </summary>
    void loadPatchListLocal()
    {
        string localPath = Utility.Combine(AssetBundleManager.BaseDownloadingURL, "version.dat");

        _localPatchInfo.Clear();
        
        if (File.Exists(localPath))
        {
            System.IO.StreamReader reader = File.OpenText(localPath);
            while (!reader.EndOfStream)
            {
                string[] datas = reader.ReadLine().Split(',');
                
                PathInfo info = new PathInfo();
                info.Name = datas[0];
                info.Hash = datas[1];
                info.Size = long.Parse(datas[2]);
                
                _localPatchInfo.Add(datas[0], info);
            }
            reader.Close();
        }

        // In per-file mode, records from an interrupted run overwrite the version.dat hash. A file
        // finished earlier then matches the server hash in CreateDownLoadList and is not
        // downloaded again.
        if (_localPatchInfo.Count > 0)
        {
            string path = Utility.Combine(AssetBundleManager.BaseDownloadingURL, "downloaded_version.dat");
            if (File.Exists(path))
            {
                System.IO.StreamReader reader = File.OpenText(path);
                while (!reader.EndOfStream)
                {
                    string l_LineData = reader.ReadLine();
                    if (l_LineData.Length == 0)
                        continue;

                    string[] datas = l_LineData.Split(',');
                    if (datas.Length < 3) continue;
                    PathInfo info = new PathInfo();
                    info.Name = datas[0];
                    info.Hash = datas[1];
                    info.Size = long.Parse(datas[2]);
                    if (_localPatchInfo.ContainsKey(datas[0]))
                        _localPatchInfo[datas[0]] = info;
                    else
                        _localPatchInfo.Add(datas[0], info);
                }
                reader.Close();
            }
        }
        else
        {
            downloadedPatchInfo.Clear();
            string path = Utility.Combine(AssetBundleManager.BaseDownloadingURL, "downloaded_version.dat");
            if (File.Exists(path))
            {
                System.IO.StreamReader reader = File.OpenText(path);
                while (!reader.EndOfStream)
                {
                    string l_LineData = reader.ReadLine();
                    if (l_LineData.Length == 0)
                    continue;
                    
                    string[] datas = l_LineData.Split(',');
                    if(datas.Length < 3) continue;
                    PathInfo info = new PathInfo();
                    info.Name = datas[0];
                    info.Hash = datas[1];
                    info.Size = long.Parse(datas[2]);
                    downloadedPatchInfo.Add(datas[0], info);
                }
                reader.Close();
            }
        }

        StartCoroutine(loadPatchListServer());
    }

    /// <summary>
    /// Runs only when SqliteData.db is missing locally. In order, it fetches string.dat, fetches
    /// the platform file, starts BundleMgr initialization and then fetches the database, stopping
    /// with PatchVersionCheckCallback(Fail) at the first error. Live picks Zip1 or Zip2 by
    /// Constants.PatchPathType, and the other builds pick the _Alpha folders; e.g. live with type 1
    /// gives PatchUrl/Android/Zip1.
    /// </summary>
    public IEnumerator loadSqliteData()
    {
        string l_PlatformName = Utility.GetPlatformName();
        AssetBundleManager.SetSourceAssetBundleDirectory(l_PlatformName + "/");

        string l_SqlitePath = Utility.Combine( AssetBundleManager.BaseDownloadingURL, "SqliteData.db");
        if (!File.Exists(l_SqlitePath))
        {
            if(NetworkManager.Instance.IsLive())
                DownloadUrl = Constants.PatchPathType.Equals(1)? Utility.Combine(PatchUrl, "Zip1"): Utility.Combine(PatchUrl, "Zip2"); else
                DownloadUrl = Constants.PatchPathType.Equals(1)? Utility.Combine(PatchUrl, "Zip1_Alpha"): Utility.Combine(PatchUrl, "Zip2_Alpha");
            string l_stringData = Utility.Combine(DownloadUrl, "string.dat");
            WWW wwwstringData = new WWW(l_stringData);
            
            yield return wwwstringData;
            if (wwwstringData.error != null)
            {
                PatchVersionCheckCallback(StatusCode.Fail, wwwstringData.error);
                yield break;
            }

            if (wwwstringData.isDone)
            {
                string l_stringPath = Utility.Combine(AssetBundleManager.BaseDownloadingURL, "string.dat");
                File.WriteAllBytes(l_stringPath, wwwstringData.bytes);
            }

            string l_PlatformNameData = Utility.Combine(DownloadUrl, l_PlatformName);
            WWW wwwPlatformNameData = new WWW(l_PlatformNameData);

            yield return wwwPlatformNameData;
            if (wwwPlatformNameData.error != null)
            {
                PatchVersionCheckCallback(StatusCode.Fail, wwwPlatformNameData.error);
                yield break;
            }
            if (wwwPlatformNameData.isDone)
            {
                string l_PlatformNamePath = Utility.Combine(AssetBundleManager.BaseDownloadingURL, l_PlatformName);
                File.WriteAllBytes(l_PlatformNamePath, wwwPlatformNameData.bytes);
            }
            
            // Initialization starts only after the platform file has been written to disk.
            yield return StartCoroutine( BundleMgr.Ins.Initialize() );

            string l_SqliteData = Utility.Combine(DownloadUrl, "SqliteData.db");
            WWW wwwSqliteData = new WWW(l_SqliteData);
            
            yield return wwwSqliteData;
            if (wwwSqliteData.error != null)
            {
                PatchVersionCheckCallback(StatusCode.Fail, wwwSqliteData.error);
                yield break;
            }
            if (wwwSqliteData.isDone)
            {
                File.WriteAllBytes(l_SqlitePath, wwwSqliteData.bytes);
                // The language is applied only after the new database file is written, and
                // isLoadedSQLData lets CreateDownLoadList skip the same downloads.
                DataManager.SetMyLanguage((SystemLanguage)PlayerPrefs.GetInt(Revolt3.Constants.PlayerPrefs.MyLanguage, (int)Application.systemLanguage));

                isLoadedSQLData = true;
            }
        }
    }
    
    /// <summary>
    /// Reads path_version.dat and picks one outcome. On live, checks run in this order: CheckServer
    /// 1 gives ClosedServer, a higher server major gives NeedUpdate, a lower one gives Fail, and a
    /// higher minor gives Success2. Anything else, and every non-live run, gives Success. Example
    /// with local 3.5: "3.7" gives Success2, "4.0" gives NeedUpdate, "2.9" gives Fail.
    /// </summary>
    IEnumerator loadPatchListServer()
    {
        string l_path_version = Utility.Combine(PatchUrl, "path_version.dat");

        WWW www = new WWW(l_path_version);
        yield return www;

        // Resetting the URL and both lists lets the check run again without stale entries from an
        // earlier pass.
        DownloadUrl = PatchUrl;
        _DelPatchInfo.Clear();
        _patchInfoList.Clear();

        if (www.error != null)
        {
            PatchVersionCheckCallback(StatusCode.Fail, www.error);
            yield break;
        }

        if (www.isDone) {
            string fileText = Encoding.UTF8.GetString(www.bytes);
            var linelist = fileText.Split('\n');
            
            totalSize = 0;
            foreach (var line in linelist) {
                if (string.IsNullOrEmpty(line)) continue;

                if (line.StartsWith(Utility.VersionType)) {
                    AppVersion = line.Substring(Utility.VersionType.Length);

                    // The version text needs at least one dot; "3" alone makes versionParts[1]
                    // throw.
                    string[] versionParts = AppVersion.Split('.');
                    Highversion = Convert.ToInt32(versionParts[0]);
                    Lowversion = Convert.ToInt32(versionParts[1]);
                }

                if (line.StartsWith(Utility.CheckServerType)) {
                    string checkServerValue = line.Substring(Utility.CheckServerType.Length);
                    CheckServer = Convert.ToInt32(checkServerValue);
                }
            }

            if(NetworkManager.Instance.IsLive()) {
                if (CheckServer.Equals(1)) {
                    // The database is fetched before ClosedServer, NeedUpdate or Success2 is
                    // reported, so the caller has data to show; the Fail path does not fetch it.
                    yield return StartCoroutine( loadSqliteData() );
                    PatchVersionCheckCallback(StatusCode.ClosedServer, string.Empty);
                    yield break;
                }

                if (Highversion > Revolt3.Constants.LocalHighVersion) {
                    yield return StartCoroutine( loadSqliteData() );
                    PatchVersionCheckCallback(StatusCode.NeedUpdate, string.Empty);
                    yield break;
                }

                if (Highversion < Revolt3.Constants.LocalHighVersion) {
                    Debug.LogError("CDN Path_Version File is Old.");
                    PatchVersionCheckCallback(StatusCode.Fail, string.Empty);
                    yield break;
                }

                if (Lowversion > Revolt3.Constants.LocalLowVersion) {
                    yield return StartCoroutine( loadSqliteData() );
                    PatchVersionCheckCallback(StatusCode.Success2, string.Empty);
                    yield break;
                }
            }

            PatchVersionCheckCallback(StatusCode.Success, string.Empty);
        }
    }

    /// <summary>
    /// Sum of Size over _patchInfoList, in bytes as listed in the manifests; reset each time a list
    /// is built.
    /// </summary>
    long totalSize;
    /// <summary>
    /// Builds the download list and reports it through VersionCheckCallback(Success, count,
    /// totalSize). The database is closed first because SqliteData.db may be rewritten below.
    /// </summary>
    public IEnumerator CreateDownLoadList()
    {
        DataManager.CloseDB();
        // File.Create truncates the old record. Skipped archives and a directly fetched database
        // are written back into it, so their record survives a further interruption.
        FS_NewVersion = System.IO.File.Create(Utility.Combine(AssetBundleManager.BaseDownloadingURL, "downloaded_version.dat"));
        SW_NewVersion = new System.IO.StreamWriter(FS_NewVersion);

        if (_localPatchInfo.Count == 0)
        {
            if(NetworkManager.Instance.IsLive())
                DownloadUrl = Constants.PatchPathType.Equals(1)? Utility.Combine(PatchUrl, "Zip1"): Utility.Combine(PatchUrl, "Zip2"); else
                DownloadUrl = Constants.PatchPathType.Equals(1)? Utility.Combine(PatchUrl, "Zip1_Alpha"): Utility.Combine(PatchUrl, "Zip2_Alpha");

            // Archive mode needs the database before the zip list when loadSqliteData has not
            // already fetched it this session.
            if(!isLoadedSQLData)
            {
                string l_StringData = Utility.Combine(DownloadUrl, "string.dat");
                WWW wwwStringData = new WWW(l_StringData);
                
                yield return wwwStringData;
                if (wwwStringData.error != null)
                {
                    VersionCheckCallback(StatusCode.Fail, 0, 0, wwwStringData.error);
                    yield break;
                }
                if (wwwStringData.isDone)
                {
                    File.WriteAllBytes( Utility.Combine( AssetBundleManager.BaseDownloadingURL, "string.dat") , wwwStringData.bytes );
                }
                
                string l_PlatformName = Utility.GetPlatformName();
                string l_PlatformNameData = Utility.Combine(DownloadUrl, l_PlatformName);
                WWW wwwPlatformNameData = new WWW(l_PlatformNameData);
                
                yield return wwwPlatformNameData;
                if (wwwPlatformNameData.error != null)
                {
                    VersionCheckCallback(StatusCode.Fail, 0, 0, wwwPlatformNameData.error);
                    yield break;
                }
                if (wwwPlatformNameData.isDone)
                {
                    string l_PlatformNamePath = Utility.Combine(AssetBundleManager.BaseDownloadingURL, l_PlatformName);
                    File.WriteAllBytes(l_PlatformNamePath, wwwPlatformNameData.bytes);
                }
                
                yield return StartCoroutine( BundleMgr.Ins.Initialize() );

                string l_SqliteData = Utility.Combine(DownloadUrl, "SqliteData.db");
                WWW wwwSqliteData = new WWW(l_SqliteData);
                
                yield return wwwSqliteData;
                if (wwwSqliteData.error != null)
                {
                    VersionCheckCallback(StatusCode.Fail, 0, 0, wwwSqliteData.error);
                    yield break;
                }
                if (wwwSqliteData.isDone)
                {
                    File.WriteAllBytes( Utility.Combine( AssetBundleManager.BaseDownloadingURL, "SqliteData.db") , wwwSqliteData.bytes );
                    DataManager.SetMyLanguage((SystemLanguage)PlayerPrefs.GetInt(Revolt3.Constants.PlayerPrefs.MyLanguage, (int)Application.systemLanguage));

                    isLoadedSQLData = true;
                }
            }

            string l_ZipList = Utility.Combine(DownloadUrl, "ZipList.dat");
            WWW www = new WWW(l_ZipList);
            yield return www;
            if (www.error != null) {
                VersionCheckCallback(StatusCode.Fail, 0, 0, www.error);
                yield break;
            }

            if (www.isDone) {
                string fileText = Encoding.UTF8.GetString(www.bytes);
                var linelist = fileText.Split('\n');
                char[] separator = new char[] { ',', '\r' };

                totalSize = 0;
                foreach (var line in linelist) {
                    if (string.IsNullOrEmpty(line)) continue;

                    // A line is "name,hash,size" or "name,size"; the two-field form gets Hash "0".
                    // Slashes become underscores, so "ui/main.zip" is saved flat as "ui_main.zip".
                    string[] stringList = line.TrimEnd('\r').Split(separator);
                    if (stringList.Length == 0) continue;
                    
                    PathInfo info = new PathInfo();
                    stringList[0] = stringList[0].Trim();
                    stringList[0] = stringList[0].Replace("/", "_");
                    info.Path = Utility.Combine(AssetBundleManager.BaseDownloadingURL, stringList[0]);
                    // Names whose full path resolves outside the download root are dropped before
                    // they reach the list or the size total.
                    if (!IsInsideDownloadFolder(info.Path)) continue;
                    info.Name = stringList[0];
                    if (stringList.Length > 2)
                    {
                        info.Hash = stringList[1];
                        info.Size = long.Parse(stringList[2]);
                    }
                    else
                    {
                        info.Hash = "0";
                        info.Size = long.Parse(stringList[1]);
                    }

                    if (downloadedPatchInfo.ContainsKey(info.Name))
                    {
                        PathInfo l_PathInfo = downloadedPatchInfo[info.Name];
                        // An archive counts as already done only if both hash and size match the
                        // recorded values; it is re-recorded and left out of the list and
                        // totalSize.
                        if (l_PathInfo.Hash.Equals(info.Hash) && l_PathInfo.Size.Equals(info.Size))
                        {
                            SW_NewVersion.WriteLine(info.Name + "," + info.Hash + "," + info.Size);
                            continue;
                        }
                    }

                    _patchInfoList.Add(info);
                    totalSize += info.Size;
                }

                VersionCheckCallback(StatusCode.Success, _patchInfoList.Count, totalSize, string.Empty);
            }
        }
        else
        {
            // Per-file mode fetches the server version.dat from folder 1 or 2, or from 1_Alpha or
            // 2_Alpha when not live.
            if(NetworkManager.Instance.IsLive())
                DownloadUrl = Constants.PatchPathType.Equals(1)? Utility.Combine(PatchUrl, "1"): Utility.Combine(PatchUrl, "2"); else
                DownloadUrl = Constants.PatchPathType.Equals(1)? Utility.Combine(PatchUrl, "1_Alpha"): Utility.Combine(PatchUrl, "2_Alpha");
            string l_version = Utility.Combine(DownloadUrl, "version.dat");

                    WWW www = new WWW(l_version);
                    yield return www;
                    if (www.error != null) {
                        VersionCheckCallback(StatusCode.Fail, 0, 0, www.error);
                        yield break;
                    }

                    if (www.isDone) {
                        string fileText = Encoding.UTF8.GetString(www.bytes);
                        var linelist = fileText.Split('\n');
                        char[] separator = new char[] { ',', '\r' };

                        totalSize = 0;
                        foreach (var line in linelist) {
                    if(string.IsNullOrEmpty(line)) continue;
                            
                    // Each line must have at least name, hash and size; fewer fields make
                    // stringList[1] or stringList[2] throw. Here only the hash decides whether a
                    // file is fetched.
                    string[] stringList = line.Split(separator);
                    if (stringList.Length.Equals(0))
                                continue;
                            
                            PathInfo info = new PathInfo();
                    stringList[0] = stringList[0].Trim();
                            info.Path = Utility.Combine(AssetBundleManager.BaseDownloadingURL, stringList[0]);
                            if (!IsInsideDownloadFolder(info.Path))
                                continue;
                            info.Name = stringList[0];
                            info.Hash = stringList[1];
                            info.Size = long.Parse(stringList[2]);
                    
                    // Every server-listed name inside the root is noted, so the deletion pass
                    // below keeps it.
                    _DelPatchInfo.Add(stringList[0]);
                    
                            if (_localPatchInfo.ContainsKey(info.Name)) {
                        if (!_localPatchInfo[info.Name].Hash.Equals(info.Hash)) {

                            // A changed SqliteData.db not yet loaded this session is fetched at
                            // once, together with string.dat and the platform file. It is recorded
                            // in both manifests instead of being queued. Once loaded, a changed
                            // database is queued like any other file.
                            if(info.Name.Contains("SqliteData.db") && !isLoadedSQLData)
                            {
                                string l_StringData = Utility.Combine(DownloadUrl, "string.dat");
                                WWW wwwStringData = new WWW(l_StringData);
                                
                                yield return wwwStringData;
                                if (wwwStringData.error != null)
                                {
                                    VersionCheckCallback(StatusCode.Fail, 0, 0, wwwStringData.error);
                                    yield break;
                                }
                                if (wwwStringData.isDone)
                                {
                                    File.WriteAllBytes( Utility.Combine( AssetBundleManager.BaseDownloadingURL, "string.dat") , wwwStringData.bytes );
                                }
                                
                                string l_PlatformName = Utility.GetPlatformName();
                                string l_PlatformNameData = Utility.Combine(DownloadUrl, l_PlatformName);
                                WWW wwwPlatformNameData = new WWW(l_PlatformNameData);
                                
                                yield return wwwPlatformNameData;
                                if (wwwPlatformNameData.error != null)
                                {
                                    VersionCheckCallback(StatusCode.Fail, 0, 0, wwwPlatformNameData.error);
                                    yield break;
                                }
                                if (wwwPlatformNameData.isDone)
                                {
                                    string l_PlatformNamePath = Utility.Combine(AssetBundleManager.BaseDownloadingURL, l_PlatformName);
                                    File.WriteAllBytes(l_PlatformNamePath, wwwPlatformNameData.bytes);
                                }
                                
                                yield return StartCoroutine( BundleMgr.Ins.Initialize() );

                                string l_SqliteData = Utility.Combine(DownloadUrl, "SqliteData.db");
                                WWW wwwSqliteData = new WWW(l_SqliteData);
                                
                                yield return wwwSqliteData;
                                if (wwwSqliteData.error != null)
                                {
                                    VersionCheckCallback(StatusCode.Fail, 0, 0, wwwSqliteData.error);
                                    yield break;
                                }
                                if (wwwSqliteData.isDone)
                                {
                                    File.WriteAllBytes( Utility.Combine( AssetBundleManager.BaseDownloadingURL, "SqliteData.db") , wwwSqliteData.bytes );
                                    DataManager.SetMyLanguage((SystemLanguage)PlayerPrefs.GetInt(Revolt3.Constants.PlayerPrefs.MyLanguage, (int)Application.systemLanguage));
                                    
                                    SW_NewVersion.WriteLine(info.Name + "," + info.Hash + "," + info.Size);
                                    _localPatchInfo[info.Name] = info;

                                    isLoadedSQLData = true;
                                }
                            }
                            else
                            {
                                _patchInfoList.Add(info);
                                totalSize += info.Size;
                            }
                        }
                    } else {
                        // Names absent from the local manifest are new files and are always
                        // queued.
                        _patchInfoList.Add(info);
                        totalSize += info.Size;
                    }
                        }

                
                // Deletes each locally listed file that the server list no longer names, provided
                // it exists and lies inside the download root. Its manifest entry is left in
                // _localPatchInfo.
                var _pair = _localPatchInfo.GetEnumerator();
                while (_pair.MoveNext()) {
                    bool l_Check = false;
                    for (int i = 0; i < _DelPatchInfo.Count; i++) {
                        if (_DelPatchInfo[i].Equals(_pair.Current.Value.Name)) {
                            l_Check = true;
                            break;
                        }
                    }
                    if (!l_Check) {
                        string path = Utility.Combine(AssetBundleManager.BaseDownloadingURL, _pair.Current.Value.Name);
                        if (IsInsideDownloadFolder(path) && File.Exists(path))
                            File.Delete(path);
                    }
                }

                VersionCheckCallback(StatusCode.Success, _patchInfoList.Count, totalSize, string.Empty);
                        
            }
        }

    }

    /// <summary>
    /// Reports zero progress against the full count and size before the coroutine begins.
    /// </summary>
    public void StartDownload()
    {
        DownLoadCallback(StatusCode.Success, 0, _patchInfoList.Count, 0, totalSize, string.Empty);
        StartCoroutine("downloadGameData");
    }

    /// <summary>
    /// Downloads entries one at a time. In per-file mode each file is written and its manifest
    /// entry updated; in archive mode each zip is extracted and then deleted. After each item it
    /// appends a record line and reports progress, then finalizes the manifests.
    /// </summary>
    private IEnumerator downloadGameData()
    {
        int count = 0;
        long currentSize = 0L;
        
        for (int i = 0; i < _patchInfoList.Count; i++)
        {
            PathInfo patchInfo = _patchInfoList[i];

            string l_name = patchInfo.Name.Trim();
            
            string path = Utility.Combine(DownloadUrl, l_name);
            WWW www = new WWW(path);

            // Reports estimated bytes every half second while the request runs. For example, 1000
            // bytes already done plus an item of 400 at progress 0.5 reports 1200.
            while (!www.isDone && www.error == null)
            {
                long l_currentSize = currentSize + (long)(patchInfo.Size * www.progress);
		        DownLoadCallback(StatusCode.Success, count, _patchInfoList.Count, l_currentSize, totalSize, string.Empty);
                yield return new WaitForSeconds(0.5f);
            }
            
            yield return www;
            
            if (www.error != null)
            {
                Debug.Log("Download ERROR : " + path);
                // On failure, progress reflects only fully finished items. Records already written
                // stay in SW_NewVersion until OnDestroy closes it.
                DownLoadCallback(StatusCode.Fail, count, _patchInfoList.Count, currentSize, totalSize, www.error);
                yield break;
            }

            if (www.isDone)
            {
                count++;
                
                // GetDirectory cuts at the last '/', and that folder is created if missing before
                // the file is written.
                string l_PatchDirectory = GetDirectory(patchInfo.Path);
                if (!Directory.Exists(l_PatchDirectory))
                {
                    Directory.CreateDirectory(l_PatchDirectory);
                }
                
                File.WriteAllBytes(patchInfo.Path, www.bytes);
                // The mode check repeats the one in CreateDownLoadList. Nothing here adds entries
                // to an empty _localPatchInfo, so the mode stays the same during the loop.
                if (_localPatchInfo.Count > 0)
                {
                    _localPatchInfo[patchInfo.Name] = patchInfo;
                }
                else
                {
                    Zip.DeCompression(patchInfo.Path, l_PatchDirectory);
                    File.Delete(patchInfo.Path);
                }
                
                SW_NewVersion.WriteLine(patchInfo.Name + "," + patchInfo.Hash + "," + patchInfo.Size);

                currentSize += patchInfo.Size;
                DownLoadCallback(StatusCode.Success, count, _patchInfoList.Count, currentSize, totalSize, string.Empty);
            }
        }

        // Only per-file mode rewrites version.dat, from the merged map, which then includes every
        // file downloaded in this run.
        if (_localPatchInfo.Count > 0)
        {
            System.IO.FileStream outputStream = System.IO.File.Create(Utility.Combine(AssetBundleManager.BaseDownloadingURL, "version.dat"));
            var wr = new System.IO.StreamWriter(outputStream);
            
            var _pair = _localPatchInfo.GetEnumerator();
            while (_pair.MoveNext()) {
                wr.WriteLine(_pair.Current.Value.Name + "," + _pair.Current.Value.Hash + "," + _pair.Current.Value.Size);
            }
            
            wr.Close();
            outputStream.Close();
        }

        SW_NewVersion.Close();
        SW_NewVersion = null;

        FS_NewVersion.Close();
        FS_NewVersion = null;
        
        // A completed run no longer needs the interrupted-run record, so it is removed before
        // PatchCompleteCallback fires.
        string l_path = Utility.Combine(AssetBundleManager.BaseDownloadingURL, "downloaded_version.dat");
        if (File.Exists(l_path))
        {
            File.Delete(l_path);
        }

        PatchCompleteCallback();
    }

    /// <summary>
    /// Names from the server version.dat; filled in CreateDownLoadList and cleared by
    /// loadPatchListServer.
    /// </summary>
    private List<string> _DelPatchInfo = new List<string>();
    
    /// <summary>
    /// Resolves both paths to full form. A separator is added to the root so that a sibling folder
    /// sharing its prefix does not match: with root "/a/Data/", "/a/Data2/x" is false. An empty
    /// base is treated as the current directory.
    /// </summary>
    private bool IsInsideDownloadFolder(string v_Path)
    {
        string l_Base = AssetBundleManager.BaseDownloadingURL;
        string l_Root = Path.GetFullPath(string.IsNullOrEmpty(l_Base) ? "." : l_Base);
        l_Root = l_Root.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        string l_Full = Path.GetFullPath(v_Path);
        return l_Full.StartsWith(l_Root, StringComparison.Ordinal);
    }

    /// <summary>
    /// Returns the text before the last '/', e.g. "a/b/c.zip" gives "a/b".
    /// </summary>
    private string GetDirectory(string v_Path)
    {
        int l_EndIndex = v_Path.LastIndexOf('/');

        return v_Path.Substring(0, l_EndIndex);
    }

    /// <summary>
    /// Path is the local target, Name is the manifest key, Hash is compared as exact text, and Size
    /// is the listed byte count used for progress.
    /// </summary>
    public class PathInfo
    {
        public string Path = string.Empty;
        public string Name = string.Empty;
        public string Hash = string.Empty;
        public long Size = 0;
    }

}
