using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Runtime.Serialization;

namespace WP7_WritingAndReadingFromIsolatedStorage.Storage
{
    /// <summary>
    /// Has the ability to persist model data into
    /// a file in the context of the current isolated stoage
    /// as a DataContract
    /// </summary>
    public class DataContractIsolatedStorageHelper
    {
        /// <summary>
        /// Writes a model to the fixed .data file
        /// in the current isolated storage.
        /// </summary>
        /// <typeparam name="T">The type of object to serialize</typeparam>
        /// <param name="model">The model data being serialized</param>
        public void WriteToFile<T>(T model)
        {
            // FileMode.Create truncates an existing file, so each write replaces the previous copy
            // completely.
            using (var isolatedStorage = IsolatedStorageFile.GetUserStoreForApplication())
            using (var stream = new IsolatedStorageFileStream("Veldevel.data", FileMode.Create, isolatedStorage))
            {
                // The serializer is tied to T, so the reader must ask for the same type that was
                // written.
                var serializer = new DataContractSerializer(typeof(T));

                serializer.WriteObject(stream, model);
            }
        }

        /// <summary>
        /// Reads an object of type T from the fixed .data file
        /// in the current isolated storage.
        /// </summary>
        /// <typeparam name="T">Model type to be read from the file</typeparam>
        /// <returns>Typed instance of the model specified</returns>
        public T ReadFromFile<T>()
        {
            using (var isolatedStorage = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication())
            using (var stream = new IsolatedStorageFileStream("Veldevel.data", System.IO.FileMode.OpenOrCreate, isolatedStorage))
            {
                var serializer = new DataContractSerializer(typeof(T));

                return (T)serializer.ReadObject(stream);
            }
        }

        public string ReadFromFileRaw()
        {
            using (var isolatedStorage = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication())
            using (var stream = new IsolatedStorageFileStream("Veldevel.data", System.IO.FileMode.OpenOrCreate, isolatedStorage))
            {
                // The file holds the XML text that WriteObject produced, so reading it as a string
                // shows exactly what was stored.
                var sr = new StreamReader(stream);
                return sr.ReadToEnd();
            }
        }
    }
}
