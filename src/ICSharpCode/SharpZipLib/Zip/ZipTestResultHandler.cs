namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// ZipTestResultHandler for ZipFile.TestArchive
	/// </summary>
	public delegate void ZipTestResultHandler(TestStatus status, string message);
}
