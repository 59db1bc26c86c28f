/*
 * Reads and writes an object of type T as XML through System.Xml.Serialization without throwing:
 * each call resets the static LastError, catches any exception into it and reports failure through
 * its return value. LastError is shared by all calls for the same T.
 */
using System;
using System.IO;

namespace AK.Utility
{
    /// <summary>
    /// Чтение и запись объекта в xml-файл; ошибка последней операции в LastError
    /// </summary>
    public static class XmlSerializer<T>
    {
        public static Exception LastError { get; private set; }

        public static T DeserializeFromFile( String fileName )
        {
            LastError = null;
            try
            {
                using ( var stream = File.OpenRead( fileName ) )
                {
                    return (T)new System.Xml.Serialization.XmlSerializer( typeof( T ) ).Deserialize( stream );
                }
            }
            catch ( Exception ex )
            {
                LastError = ex;
                // Failure gives default(T), null for reference types, and LastError holds the
                // reason.
                return default( T );
            }
        }

        public static Boolean SerializeToFile( T obj, String fileName )
        {
            LastError = null;
            try
            {
                // File.Create replaces any existing file of that name.
                using ( var stream = File.Create( fileName ) )
                {
                    new System.Xml.Serialization.XmlSerializer( typeof( T ) ).Serialize( stream, obj );
                }
                return true;
            }
            catch ( Exception ex )
            {
                LastError = ex;
                return false;
            }
        }
    }
}
