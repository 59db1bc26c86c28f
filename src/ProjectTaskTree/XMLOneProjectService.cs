/*
 * Loads, saves and deletes one project as an XML file, in a folder managed by an IFolderFileStore.
 * The id-based methods first point the store at a file named after the project id, then read,
 * write or delete that file through XmlSerializer<Project> or File. Failures caught inside the try
 * blocks come back as the exception part of a tuple instead of being thrown. The serializer's
 * LastError is passed through the same way.
 */
using System;
using System.IO;
using AK.Utility;
using ProjectTaskTree.Model;

namespace ProjectTaskTree
{
    class XMLOneProjectService
    {
        private IFolderFileStore _ffStore;
        /// <summary>
        /// Records whether a file name has been set on the store; InitFileName sets it and a
        /// successful DeleteProject clears it.
        /// </summary>
        bool _fileStoreWasInit = false;

        public XMLOneProjectService(string fileName) : this(fileName, new SettingsFolderFileStore()) 
        { }

        public XMLOneProjectService(string fileName, IFolderFileStore ffStore)
        {
            _ffStore = ffStore;
            _ffStore.InitFileName(fileName);
            _fileStoreWasInit = true;
        }

        /// <summary>
        /// этот конструктор для вложения id в файл
        /// </summary>
        /// <param name="ffStore"></param>
        public XMLOneProjectService(IFolderFileStore ffStore)
        {
            _ffStore = ffStore;
        }

        public XMLOneProjectService() : this(new SettingsFolderFileStore()) { }

        /// <summary>
        /// A missing file is not an error here: the caller gets a blank Project carrying the
        /// requested id, so a project that has never been saved opens empty.
        /// </summary>
        public Tuple<Project, Exception> GetProject(int projectId)
        {
            try
            {
                _ffStore.EnsureStoreFolderExists();
                InitFileName(projectId);
                if (!_ffStore.IsFileExists())
                {
                    return new Tuple<Project, Exception>(new Project() { Id = projectId }, null);
                }
                else return GetProject();
            }            
            catch (Exception ex)
            {
                return new Tuple<Project, Exception>(null, ex);
            }
        }

        /// <summary>
        /// Unlike the id overload, this one reports a missing file as an error, and it reads
        /// whatever file name the store was last given.
        /// </summary>
        public Tuple<Project, Exception> GetProject()
        {
            try
            {
                _ffStore.EnsureStoreFolderExists();
                if (!_ffStore.IsFileExists())
                {
                    return new Tuple<Project, Exception>(null, new Exception("Проекта не существует!"));
                }
                var obj = XmlSerializer<Project>.DeserializeFromFile(_ffStore.GetFullFilePath());               
                // Returns the serializer's LastError together with the object instead of throwing.
                return new Tuple<Project, Exception>(obj, XmlSerializer<Project>.LastError);
            }
            catch (Exception ex)
            {                
                return new Tuple<Project, Exception>(null, ex);
            }
        }        

        public Tuple<bool, Exception> SaveProject(Project proj)
        {
            try
            {
                _ffStore.EnsureStoreFolderExists();
                InitFileName(proj.Id);
                var ser = XmlSerializer<Project>.SerializeToFile(proj, _ffStore.GetFullFilePath());                
                return new Tuple<bool, Exception>(ser, XmlSerializer<Project>.LastError);
            }
            catch (Exception ex)
            {                
                return new Tuple<bool, Exception>(false, ex);
            }
        }

        /// <summary>
        /// For example, id 7 maps to the file name proj_7.xml.
        /// </summary>
        public void InitFileName(int projectId)
        {
            _ffStore.InitFileName("proj_" + projectId.ToString() + ".xml");
            _fileStoreWasInit = true;
        }

        public Tuple<bool, Exception> DeleteProject(Project proj)
        {
            // The file name is set before the try, so the path deleted is the one for proj.Id.
            InitFileName(proj.Id);                      
            
            try
            {
                File.Delete(_ffStore.GetFullFilePath());
                _fileStoreWasInit = false;
                return new Tuple<bool, Exception>(true, null);
            }
            catch (Exception ex)
            {                
                return new Tuple<bool, Exception>(false, ex);
            }
        }
    }
}
