namespace ICSharpCode.SharpZipLib.Core
{
	/// <summary>
	/// Scanning filters support filtering of names.
	/// </summary>
	public interface IScanFilter
	{
		/// <summary>
		/// Decide if the name matches the filter or not.
		/// </summary>
		/// <param name="name">The name to check.</param>
		/// <returns>True if the name matches, false if it does not match.</returns>
		bool IsMatch(string name);
	}
}
