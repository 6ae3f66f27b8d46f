/*
 * Declares the event handler delegates for the project system's downloaders, updater, user creator
 * and session validation. Each pairs the sender with its own event-args class.
 */
namespace DralaDor.ProjectSystem
{
    public delegate void ProjectDownloaderDownloadFinishedEventHandler(object sender,ProjectDownloaderDownloadFinishedEventArgs e);
    public delegate void ProjectDownloaderFinishedEventHandler(object sender,ProjectDownloaderFinishedEventArgs e);
    public delegate void ProjectListDownloaderFinishedEventHandler(object sender, ProjectListDownloaderFinishedEventArgs e);
    public delegate void ProjectUpdaterFinishedEventHandler(object sender,ProjectUpdaterFinishedEventArgs e);
    public delegate void UserCreatorFinishedEventHandler(object sender,UserCreatorFinishedEventArgs e);
    public delegate void UserSessionValidationFinishedEventHandler(object sender,UserSessionValidationFinishedEventArgs e);
}
