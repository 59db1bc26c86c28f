using System;

namespace AK.Utility
{
    /// <summary>
    /// Файл в папке хранилища
    /// </summary>
    public interface IFolderFileStore
    {
        void EnsureStoreFolderExists();
        void InitFileName( String fileName );
        String GetFullFilePath();
        Boolean IsFileExists();
    }
}
