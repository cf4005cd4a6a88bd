namespace Vector.ITE.PersistentStorage
{
    /// <summary>
    /// Process-wide entry point to the persistent storages.
    /// </summary>
    public class PersistentStorageService
    {
        private static readonly PersistentStorageService sInstance = new PersistentStorageService();

        private PersistentStorageService()
        {
            ApplicationUserData = new UserDataStorage();
        }

        /// <summary>
        /// Gets the one instance of the service.
        /// </summary>
        public static PersistentStorageService Instance
        {
            get
            {
                return sInstance;
            }
        }

        /// <summary>
        /// Gets the settings stored per user in the user's application data folder.
        /// </summary>
        public UserDataStorage ApplicationUserData { get; private set; }
    }
}
