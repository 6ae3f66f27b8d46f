/*
 * Declares the event handler delegates of the patching system. Each one follows the standard .NET
 * event pattern and takes the sender plus its own event-args class of the same name.
 */
namespace DralaDor.PatchingSystem
{
    public delegate void BlockProcessedEventHandler(object sender,BlockProcessedEventArgs e);
    public delegate void EOFBytesWrittenEventHandler(object sender,EOFBytesWrittenEventArgs e);
    public delegate void FileChangedEventHandler(object sender,FileChangedEventArgs e);
    public delegate void FileLengthCalculatedEventHandler(object sender,FileLengthCalculatedEventArgs e);
    public delegate void FileLengthChangedEventHandler(object sender,FileLengthChangedEventArgs e);
    public delegate void FileTooLongEventHandler(object sender,FileTooLongEventArgs e);
    public delegate void HashCalculatedEventHandler(object sender,HashCalculatedEventArgs e);
}
