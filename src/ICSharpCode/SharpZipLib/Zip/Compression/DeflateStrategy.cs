namespace ICSharpCode.SharpZipLib.Zip.Compression
{
	/// <summary>
	/// Deflate strategy.
	/// 
	/// The strategy parameter can be used to tune the compression algorithm.
	/// 
	/// Use Default for normal data.
	/// Use Filtered for data produced by a filter (or predictor).  Filtered
	/// data consists mostly of small values with a somewhat random distribution.
	/// Use HuffmanOnly to enforce Huffman table by forgoing string matching.
	/// 
	/// The strategy parameter only affects the compression ratio but not the
	/// correctness of the compressed output.
	/// </summary>
	public enum DeflateStrategy
	{
		/// <summary>
		/// The default is used for normal data.
		/// </summary>
		Default,

		/// <summary>
		/// Filtered should be used for data created using a filter or predictor.
		/// (Such data consists of small values with a somewhat random distribution).
		/// </summary>
		Filtered,

		/// <summary>
		/// Özel olarak Huffman tablosunu uygulamak için haritalamayı bırakma
		/// </summary>
		HuffmanOnly
	}
}
