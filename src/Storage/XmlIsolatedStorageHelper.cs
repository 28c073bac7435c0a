using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Xml.Serialization;

namespace WP7_WritingAndReadingFromIsolatedStorage.Storage
{
    /// <summary>
    /// Has the ability to persist model data into
    /// a file in the context of the current isolated stoage
    /// </summary>
    public class XmlIsolatedStorageHelper
    {
        /// <summary>
        /// Writes a model to the fixed .xdata file
        /// in the current isolated storage.
        /// </summary>
        /// <typeparam name="T">The type of object to serialize</typeparam>
        /// <param name="model">The model data being serialized</param>
        public void WriteToFile<T>(T model)
        {
            // FileMode.Create truncates an existing file, so each write replaces the previous copy
            // completely.
            using (var isolatedStorage = IsolatedStorageFile.GetUserStoreForApplication())
            using (var stream = new IsolatedStorageFileStream("Veldevel.xdata", FileMode.Create, isolatedStorage))
            {
                // XmlSerializer needs a public parameterless constructor and public read/write
                // properties on T and on every type it contains.
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));

                serializer.Serialize(stream, model);
            }
        }

        /// <summary>
        /// Reads an object of type T from the fixed .xdata file
        /// in the current isolated storage.
        /// </summary>
        /// <typeparam name="T">Model type to be read from the file</typeparam>
        /// <returns>Typed instance of the model specified</returns>
        public T ReadFromFile<T>()
        {
            using (var isolatedStorage = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication())
            using (var stream = new IsolatedStorageFileStream("Veldevel.xdata", System.IO.FileMode.OpenOrCreate, isolatedStorage))
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));

                return (T)serializer.Deserialize(stream);
            }
        }

        public string ReadFromFileRaw()
        {
            using (var isolatedStorage = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication())
            using (var stream = new IsolatedStorageFileStream("Veldevel.xdata", System.IO.FileMode.OpenOrCreate, isolatedStorage))
            {
                // The text returned is exactly what Serialize wrote, so Address values are absent
                // from it.
                var sr = new StreamReader(stream);
                return sr.ReadToEnd();
            }
        }
    }
}
