namespace ICSharpCode.SharpZipLib.Tar
{
	/// <summary>
	/// Delegate to invoke when a tar operation has a progress message.
	/// </summary>
	public delegate void ProgressMessageHandler(TarArchive archive, TarEntry entry, string message);
}
