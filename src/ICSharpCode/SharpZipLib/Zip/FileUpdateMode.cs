namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Identifies how the <see cref="ZipFile"/> manages file updates
	/// </summary>
	public enum FileUpdateMode
	{
		/// <summary>
		/// Save changes to disk only when the ZipFile instance is closed or
		/// Commit is explicitly called.
		/// Relies on renaming files to provides equivalent security for archive
		/// updating operations, where possible the original file is only deleted
		/// after the temporary file has successfully been renamed.
		/// </summary>
		Safe,

		/// <summary>
		/// Immediately update data using the file system;
		/// If possible, the file is updated on disk, reducing disk use; however
		/// it does not provide transacted operations or rollback and may
		/// leave an invlalid archive should an error occur.
		/// </summary>
		Direct
	}
}
