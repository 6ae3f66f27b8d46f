namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// This defines the compression methods know to zip.
	/// </summary>
	public enum CompressionMethod
	{
		/// <summary>
		/// The file is stored - no compression
		/// </summary>
		Stored = 0,
		/// <summary>
		/// The file is Deflated.
		/// </summary>
		Deflated = 8,


		/// <summary>
		///  Deflate enhanced style "Deflate64"
		///  Smaller size artifacts, but still not common.
		/// </summary>
		Deflate64 = 9,

		/// <summary>
		///  BZip2 compression, better but slower than Deflate.
		/// </summary>
		BZip2 = 11,

		/// <summary>
		/// WinZip special for AES encryption, now supported by SharpZipLib.
		/// </summary>
		WinZipAES = 99,
	}
}
