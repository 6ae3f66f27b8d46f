using System.IO;

namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Provides a dynamic source of data streams when updating.
	/// </summary>
	public interface IDynamicDataSource
	{
		/// <summary>
		/// Returns a <see cref="Stream"/> for the filename passed.
		/// </summary>
		/// <param name="entry">The entry to open.</param>
		/// <param name="name">The file name.</param>
		/// <returns>The source of the data for the entry.</returns>
		Stream GetSource(ZipEntry entry, string name);
	}
}
