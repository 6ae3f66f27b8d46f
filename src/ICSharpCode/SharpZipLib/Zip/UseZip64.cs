namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Determines whether Zip64 extensions are used when creating Zip files.
	/// </summary>
	/// <remarks>
	/// Zip64 use is off, on or required.  Required implies on.
	/// </remarks>
	public enum UseZip64
	{
		/// <summary>
		/// Zip64 will not be used.
		/// </summary>
		/// <remarks>The archive size and number of entries must fall within pre-Zip64 values, 4 byte lengths and 65535 max entries.</remarks>
		Off,

		/// <summary>
		/// Zip64 will always be used.
		/// </summary>
		/// <remarks>The output will always be zip64; zip64 must be enabled when creating the zip file.</remarks>
		On,

		/// <summary>
		/// Zip64 is used as needed.
		/// </summary>
		/// <remarks>Output starts as pre-Zip64 and switches to zip64 format if pre-zip64 limits are exceeded.  If this option
		/// is used when creating the zip file then Zip64 extensions must also be enabled.</remarks>
		Dynamic,
	}
}
