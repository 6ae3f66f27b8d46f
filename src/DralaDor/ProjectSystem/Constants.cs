namespace DralaDor.ProjectSystem
{
    public static class Constants
    {
        public const string BaseAddress = @"http://patchserver.example/";
        
        public enum MySQLExitCodes
        {
            Success = 0,    // user was created
            /// <summary>
            /// 1062 is MySQL's duplicate-entry error number.
            /// </summary>
            AlreadyExists = 1062,   // username already exists in the DB
            WrongUsernameOrPassword = 9999, // means the username and password doesnt match 
            /// <summary>
            /// 0x48 is hexadecimal, which is 72 in decimal.
            /// </summary>
            EmptyField = 0x48   // One of the username/password fields was empty.
        }
    }
}
