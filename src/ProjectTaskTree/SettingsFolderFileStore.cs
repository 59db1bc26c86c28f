/*
 * Implements IFolderFileStore on top of SettingsHelper, locating one named file inside the
 * settings folder. InitFileName must be called first, because GetFullFilePath and IsFileExists
 * pass the stored name to SettingsHelper.GetSettingsFilePath.
 */
using System;
using System.IO;
using AK.Utility;

namespace ProjectTaskTree
{
    public class SettingsFolderFileStore: IFolderFileStore
    {
        private String _fileName;
        
        public SettingsFolderFileStore()
        {
                
        }
        
        public void EnsureStoreFolderExists()
        {
            SettingsHelper.EnsureSettingsFolderExists();
        }

        public void InitFileName( String fileName )
        {
            _fileName = fileName;
        }

        public String GetFullFilePath()
        {
            return SettingsHelper.GetSettingsFilePath( _fileName );
        }

        public Boolean IsFileExists()
        {
            return File.Exists( GetFullFilePath() );
        }
    }
}
