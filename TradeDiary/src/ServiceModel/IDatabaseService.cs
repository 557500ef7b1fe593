namespace TradeDiary.ServiceModel
{
    using System.Linq;
    using Autofac;

    /// <summary>
    /// Opens, creates, closes, copies and backs up the database file.
    /// </summary>
    public interface IDatabaseService
    {
        string DatabaseName { get; }
        string FileName { get; }
        /// <summary>
        /// Gets a value that determines if a database is open
        /// </summary>
        bool IsDatabaseOpen { get; }
        
        /// <summary>
        /// Backs up the currently open database to the given path.
        /// </summary>
        void BackupTo(string to);
        /// <summary>
        /// Closes the database
        /// </summary>
        void CloseDatabase();
        /// <summary>
        /// Copies the Database from file tot he given destination
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        void CopyTo(string from, string to);
        /// <summary>
        ///     returns TRUE if everything was ok, FALSE if not.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        bool CreateNewAndOpenDatabase(string fileName);
        /// <summary>
        ///     Load Database from file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        bool LoadDatabase(string fileName);
        /// <summary>
        /// The rebuild flag selects whether the database is rebuilt while it loads.
        /// </summary>
        bool LoadDatabase(string fileName, bool rebuild);
    }
}
