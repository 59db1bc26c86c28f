/*
 * Keeps the list of project summaries in one XML file in a store folder. GetAll reads the list and
 * treats a missing file as an empty list. SaveAll writes the list sorted by id, and GetNewId picks
 * the next id from a loaded list. SaveAll needs a file name set first, either through the
 * file-name constructor or through InitFileName.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AK.Utility;
using ProjectTaskTree.Model;

namespace ProjectTaskTree
{
    class XMLProjectsService
    {
        IFolderFileStore _ffStore;
        bool _fileStoreWasInit = false;

        public XMLProjectsService(string fileName) : this(fileName, new SettingsFolderFileStore()) 
        { }

        public XMLProjectsService(string fileName, IFolderFileStore ffStore)
        {
            _ffStore = ffStore;
            InitFileName(fileName);            
        }

        public XMLProjectsService(IFolderFileStore ffStore)
        {
            _ffStore = ffStore;
        }

        public XMLProjectsService() : this(new SettingsFolderFileStore()) { }

        /// <summary>
        /// The cast to int? makes Max return null on an empty list instead of throwing, which gives
        /// id 1; for ids 2 and 5 the result is 6.
        /// </summary>
        public int GetNewId(List<ProjectView> source)
        {
            var max = source.Max(i => (int?)i.Id);            
            return (max == null ? 0 : (int)max) + 1;
        }

        public Tuple<List<ProjectView>, Exception> GetAll()
        {            
            try {
                _ffStore.EnsureStoreFolderExists();
                // A missing file yields an empty list with no error, so the first run starts with
                // no projects.
                if (!File.Exists(_ffStore.GetFullFilePath()))
                {
                    return new Tuple<List<ProjectView>, Exception>(new List<ProjectView>(), null);
                }
                var obj = XmlSerializer<List<ProjectView>>.DeserializeFromFile(_ffStore.GetFullFilePath());               
                return new Tuple<List<ProjectView>, Exception>(obj, XmlSerializer<List<ProjectView>>.LastError);
            }
            catch (Exception ex)
            {                
                return new Tuple<List<ProjectView>, Exception>(null, ex);
            }
        }

        public Tuple<bool, Exception> SaveAll(List<ProjectView> source)
        {
            try
            {
                _ffStore.EnsureStoreFolderExists();
                // The folder is ensured before this check, so a call made without a file name can
                // still create the folder but writes nothing.
                if (!_fileStoreWasInit)
                {
                    return new Tuple<bool, Exception>(false, new Exception("Не был инициализирован файл для хранилища!"));
                }
                // Sorting by Id means a list with ids 3, 1, 2 is written as 1, 2, 3.
                var ser = XmlSerializer<List<ProjectView>>.SerializeToFile(source.OrderBy(pv => pv.Id).ToList(), _ffStore.GetFullFilePath());
                return new Tuple<bool, Exception>(ser, XmlSerializer<List<ProjectView>>.LastError);
            }
            catch (Exception ex)
            {                
                return new Tuple<bool, Exception>(false, ex);
            }
        }

        public void InitFileName(string fileName)
        {
            _ffStore.InitFileName(fileName);
            _fileStoreWasInit = true;
        }
    }
}
