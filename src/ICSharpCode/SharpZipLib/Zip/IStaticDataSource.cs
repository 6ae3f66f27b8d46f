using System.IO;

namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Represents a source of data that can be evaluated multiple times.
	/// </summary>
	public interface IStaticDataSource
	{
		/// <summary>
		/// Get a source for data.
		/// </summary>
		/// <returns>Returns a <see cref="Stream"/> containing the data to be stored away for an entry.</returns>
		Stream GetSource();
	}
}
