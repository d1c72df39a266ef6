using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Jalmenex.GeneralData
{
    /// <summary>
    /// Представляет класс, выполняющий сериализацию и десериализацию объектов в различные данные
    /// и из различных источников данных.
    /// </summary>
    [Serializable]
    public sealed class SerializationManager
    {
        /// <summary>
        /// Событие, возникающее при десериализации объекта.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler DeserializedSuccessfully;
        /// <summary>
        /// Объекты, хранящиеся в менеджере сериализации.
        /// </summary>
        public List<Section> Sections { get { return sections; } set { sections = value; } }
        /// <summary>
        /// Секции.
        /// </summary>
        List<Section> sections = new List<Section>();
        /// <summary>
        /// Проинициализироавние нового экземпляра менеджера сериализации с настройками по умолчанию.
        /// </summary>
        public SerializationManager() { }
        /// <summary>
        /// Extra types passed to XmlSerializer so derived Section types can be written and read;
        /// null means none.
        /// </summary>
        private Type[] extraTypes;
        public SerializationManager(Type[] extraTypes)
        {
            this.extraTypes = extraTypes;
        }
        /// <summary>
        /// Сериализует секции из менеджера сериализации в файл, заданный
        /// путём.
        /// </summary>
        /// <param name="fileName">Файл, в который будут сохранены секции менеджера.</param>
        public void SaveToFile(string fileName)
        {
            try
            {
                // Serializes to memory first, so an exception thrown while serializing leaves an
                // existing file untouched.
                using (MemoryStream memory = new MemoryStream())
                {
                    SaveToStream(memory);
                    // File.Create truncates an existing file; it is created only after
                    // serialization succeeded.
                    BinaryWriter binaryWriter = new BinaryWriter(File.Create(fileName));

                    // Rewinds the buffer, which sits at its end after writing, so the copy starts
                    // from the first byte.
                    if (memory.Position > 0)
                        memory.Position = 0;

                    using (binaryWriter)
                    {
                        // Copies in 4096-byte blocks; the last block writes only readCount bytes.
                        const int bytesCount = 4096;
                        byte[] bytes = new byte[bytesCount];
                        int readCount;
                        while ((readCount = memory.Read(bytes, 0, bytes.Length)) > 0)
                            binaryWriter.Write(bytes, 0, readCount);
                    }
                }                
            }
            catch (ArgumentException ex)
            {
                // Argument, IO and access errors all reach the caller as InvalidOperationException
                // with the original as inner exception.
                throw new InvalidOperationException(ex.Message, ex);
            }
            catch (IOException ex)
            {
                throw new InvalidOperationException(ex.Message, ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new InvalidOperationException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Сериализует секции из менеджера сериализации в поток, заданный
        /// объектом System.IO.Stream.
        /// </summary>
        /// <param name="stream">Поток, в который будут сохранены секции менеджера.</param>
        public void SaveToStream(Stream stream)
        {
            // Same type choice as on load; saving and loading must use the same extra types or
            // derived sections fail.
            XmlSerializer serializer = extraTypes != null ? new XmlSerializer(typeof(List<Section>), extraTypes) : new XmlSerializer(typeof(List<Section>));
            serializer.Serialize(stream, sections);
        }
        /// <summary>
        /// Десериализует секции из файла данных в менеджер сериализации.
        /// </summary>
        /// <param name="fileName">Файл, из которого будут загружены секции в менеджер.</param>
        public void LoadFromFile(string fileName)
        {
            try
            {
                // The file is opened read-only and closed even if deserialization throws.
                using (Stream stream = File.OpenRead(fileName))
                    LoadFromStream(stream);
            }
            catch (ArgumentException ex)
            {
                throw new InvalidOperationException(ex.Message, ex);
            }
            catch (IOException ex)
            {
                throw new InvalidOperationException(ex.Message, ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new InvalidOperationException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Десериализует секции из потока данных, заданного объектом
        /// System.IO.Stream, в менеджер сериализации.
        /// </summary>
        /// <param name="stream">Поток, из которого будут загружены секции в менеджер.</param>
        public void LoadFromStream(Stream stream)
        {
            // Serializes concurrent loads on one manager; saving takes no lock.
            lock (lockStream)
            {
                XmlSerializer serializer = extraTypes != null ? new XmlSerializer(typeof(List<Section>), extraTypes) : new XmlSerializer(typeof(List<Section>));
                // Rewinds a seekable stream before reading; a non-seekable one throws when
                // Position is read.
                if (stream.Position > 0) stream.Position = 0;
                // Replaces the whole list; a root of another type leaves sections null.
                sections = serializer.Deserialize(stream) as List<Section>;
                // Fires inside the lock, so a handler calling LoadFromStream again on this manager
                // re-enters the same lock.
                FireDeserialized();
            }
        }
        /// <summary>
        /// Вызывает событие при десериализации объекта.
        /// </summary>
        private void FireDeserialized()
        {
            // Copies the delegate so a handler removed between the check and the call does not
            // cause a null call.
            EventHandler handler = DeserializedSuccessfully;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
        /// <summary>
        /// Объект синхронизации.
        /// </summary>
        readonly object lockStream = new object();
    }
}
