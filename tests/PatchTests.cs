/*
 * Runs the patch pipeline from a CDN folder built from the test data into a new temporary download
 * folder, and also covers the Facebook gem purchase and the camera focus. The constructor resets
 * frames, closes the database and points asset downloads at this instance's folder, so each test
 * starts with no files downloaded. Program.Patch returns the answer strings in order, checked here
 * by position: "check", then "list", then download steps and finally "complete". Dispose closes
 * the database again and restores English, because the zip test stores Korean.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AssetBundles;
using Facebook.Unity;
using MyData.Data;
using Revolt3;
using UISystem;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

/// <summary>
/// Patch download from the CDN stand-in's folder into an empty download folder, the Facebook gem
/// purchase and the camera focus.
/// </summary>
public class PatchTests : IDisposable
{
	/// <summary>
	/// Built again for each test instance; several tests delete, rewrite or move files under it.
	/// </summary>
	readonly string cdn_ = Cdn.Build( Path.Combine( AppContext.BaseDirectory, "data" ) );
	/// <summary>
	/// Starts empty, so anything found in it afterwards was written by the patch.
	/// </summary>
	readonly string folder_ = Directory.CreateTempSubdirectory( "downloads_" ).FullName;

	public PatchTests()
	{
		Frames.Reset();
		DataManager.CloseDB();
		AssetBundleManager.BaseDownloadingURL = folder_;
	}

	public void Dispose()
	{
		DataManager.CloseDB();
		DataManager.SetMyLanguage( SystemLanguage.English );
	}

	/// <summary>
	/// Files on the CDN are read from its Android subfolder.
	/// </summary>
	string OnCdn( string _file ) { return Path.Combine( cdn_, "Android", _file ); }
	string Local( string _file ) { return Path.Combine( folder_, _file ); }

	/// <summary>
	/// Rows: nothing unpacked yet; Data_Tracks.zip already unpacked; a replaced ZipList.dat with
	/// CRLF line endings.
	/// </summary>
	[Theory]
	[InlineData( "", null, "list: Success, 2 files, 900 bytes" )]
	[InlineData( "Data_Tracks.zip,1,300", null, "list: Success, 1 files, 600 bytes" )]
	[InlineData( "", "Data/Base.zip,600\r\nData/Tracks.zip,300\r\n", "list: Success, 2 files, 900 bytes" )]
	public void ZipModeFetchesTheDatabaseThenUnzipsWhatIsNotYetDownloaded( string _downloaded, string _zipList, string _list )
	{
		// Each row names an archive that was already unpacked; with Data_Tracks.zip listed, the
		// list drops to 1 file and 900 − 300 = 600 bytes.
		File.WriteAllText( Local( "downloaded_version.dat" ), _downloaded );
		// The CRLF list must still read as 600 + 300 = 900 bytes over 2 files.
		if( _zipList != null )
			File.WriteAllText( OnCdn( "Zip2_Alpha/ZipList.dat" ), _zipList );
		// Korean is stored so the string-table check below shows the patched database was opened
		// in the saved language.
		PlayerPrefs.SetInt( Constants.PlayerPrefs.MyLanguage, (int)SystemLanguage.Korean );

		List<string> answers = Program.Patch( Program.PatchScene( cdn_ ) );

		Assert.Equal( ("check: Success", _list, "complete"), (answers[0], answers[1], answers.Last()) );
		Assert.Equal( "Red Comet\n", File.ReadAllText( Local( "cars.txt" ) ) );
		// After unpacking, no archive and no downloaded_version.dat may remain in the folder.
		Assert.Empty( Directory.GetFiles( folder_, "*.zip" ).Concat( Directory.GetFiles( folder_, "downloaded_version.dat" ) ) );
		Assert.Equal( "차고", DataManager.GetRV3_StringTable( 2 ).Desc );
	}

	[Fact]
	public void IncrementalModeFetchesChangesDropsOutsideNamesAndDeletesUnlisted()
	{
		// The second run starts from the first run's files with the database deleted, and its list
		// covers 2 files and 19 bytes.
		Program.Patch( Program.PatchScene( cdn_ ) );
		File.Delete( Local( "SqliteData.db" ) );
		Frames.Reset();

		List<string> answers = Program.Patch( Program.PatchScene( cdn_ ) );

		Assert.Equal( ("list: Success, 2 files, 19 bytes", "complete"), (answers[1], answers.Last()) );
		// cars.txt is updated, a file under Bundles is added, old.txt (not in the list) is deleted
		// and downloaded_version.dat is not left behind.
		Assert.Equal( ("Blue Drift\n", "Harbour\n", true, false, false),
			(File.ReadAllText( Local( "cars.txt" ) ), File.ReadAllText( Local( "Bundles/new.txt" ) ), File.Exists( Local( "SqliteData.db" ) ), File.Exists( Local( "old.txt" ) ), File.Exists( Local( "downloaded_version.dat" ) )) );
		string[] version = File.ReadAllLines( Local( "version.dat" ) );
		// version.dat must hold a row for each fetched file, including the restored database.
		Assert.Equal( (true, true), (version.Contains( "cars.txt,2,11" ), version.Contains( "SqliteData.db,2,0" )) );
	}

	/// <summary>
	/// Live rows: CheckServer=1 closes the server, 1.0 needs an update, −1.0 fails, 0.1 answers
	/// Success2 and 0.0 answers Success without fetching; the not-live row answers Success and
	/// fetches nothing.
	/// </summary>
	[Theory]
	[InlineData( "Version=0.0\nCheckServer=1\n", true, StatusCode.ClosedServer, true )]
	[InlineData( "Version=1.0\n", true, StatusCode.NeedUpdate, true )]
	[InlineData( "Version=-1.0\n", true, StatusCode.Fail, false )]
	[InlineData( "Version=0.1\n", true, StatusCode.Success2, true )]
	[InlineData( "Version=0.0\nCheckServer=0\n", true, StatusCode.Success, false )]
	[InlineData( "Version=1.0\nCheckServer=1\n", false, StatusCode.Success, false )]
	public void VersionCheckAnswersAgainstTheAppVersionWhenLive( string _pathVersion, bool _live, StatusCode _code, bool _fetched )
	{
		File.WriteAllText( OnCdn( "path_version.dat" ), _pathVersion );
		// The data folder is renamed to Zip2 for every row.
		Directory.Move( OnCdn( "Zip2_Alpha" ), OnCdn( "Zip2" ) );
		// −1 is not one of the listed codes, so a callback that never fires fails the comparison.
		StatusCode answer = (StatusCode)(-1);

		Program.PatchScene( cdn_, _live ).StarPatch( ( _c, _e ) => answer = _c, null, null, null );
		// Ten steps of 0.1 give the check, and any download, time to finish.
		for( int i = 0; i < 10; ++i )
			Frames.Step( 0.1f );

		Assert.Equal( (_code, _fetched), (answer, File.Exists( Local( "SqliteData.db" ) )) );
	}

	[Theory]
	[InlineData( "path_version.dat", "check: Fail" )]
	[InlineData( "Zip2_Alpha/SqliteData.db", "list: Fail" )]
	[InlineData( "Zip2_Alpha/ZipList.dat", "list: Fail" )]
	[InlineData( "Zip2_Alpha/Data_Tracks.zip", "download: Fail, 1/2" )]
	public void AFileMissingOnTheCdnAnswersFailWithTheError( string _file, string _answer )
	{
		// Removing one file makes its stage fail with the file named in the answer; a missing
		// archive fails at download 1 of 2.
		File.Delete( OnCdn( _file ) );

		string answer = Program.Patch( Program.PatchScene( cdn_ ) ).Last();

		Assert.StartsWith( _answer, answer );
		Assert.Contains( Path.GetFileName( _file ), answer );
	}

	[Fact]
	public void GemPurchaseIsUnpaidUnlessTheTestPays()
	{
		// Without a test payment id the purchase goes unpaid: an OK box appears and the spinner
		// that ShowLoading raised is hidden.
		Scene.Boot();
		GameManager.Instance.ShowLoading( true );
		FBPayments.BuyGems( 3, "payload" );
		Frames.Step( 0.1f );
		Assert.Equal( (eSubUI.SU_MSGBOX_OK, false), (UIManager.Instance.GetCurSubUIType(), uWating.Instance.activeSelf) );

		string payment = Guid.NewGuid().ToString();
		int result = -1;
		// A new payment id makes the purchase pay: the callback receives 0 and the server stores
		// the payment under that id as GemShop:3.
		FB.Canvas.TestPaymentId = payment;
		FBPayments.BuyGems( 3, "payload", _r => result = _r );
		Frames.Step( 0.1f );
		Frames.Step( 0.1f );
		Assert.Equal( (0, "GemShop:3"), (result, Scene.Server.Players[0].Payments[payment]) );
	}

	[Theory]
	[InlineData( true, 9.5f )]
	[InlineData( false, 10f )]
	public void FocusEasesTowardAHitAndStaysWithoutOne( bool _hit, float _focal )
	{
		CameraFocus focus = new GameObject( "Camera" ).AddComponent<CameraFocus>();
		// The numbers fit easing by delay × step toward the wall's near surface at 10 − 1 = 9: 10
		// + (9 − 10) × 5 × 0.1 = 9.5.
		Scene.Set( focus, "m_focusDelay", 5f );
		GameObject wall = new GameObject( "Wall" );
		wall.AddComponent<SphereCollider>().radius = 1f;
		wall.transform.localPosition = new Vector3( 0f, 0f, 10f );
		// An inactive wall gives no hit, so the focal length stays at 10.
		wall.SetActive( _hit );

		Frames.Step( 0.1f );

		// Compared to 3 decimal places.
		Assert.Equal( _focal, Scene.Get<UnitySampleAssets.ImageEffects.DepthOfField>( focus, "m_depthOfField" ).focalLength, 3 );
	}
}
