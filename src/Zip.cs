/*
 * Extracts a zip into a folder, overwriting files already there.
 */
using System.IO.Compression;

public static class Zip
{
	public static void DeCompression(string _zipFilePath, string _targetDirectory)
	{
		ZipFile.ExtractToDirectory(_zipFilePath, _targetDirectory, true);
	}
}
