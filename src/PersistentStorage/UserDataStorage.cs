using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Vector.ITE.PersistentStorage
{
    /// <summary>
    /// Settings stored per user: one XML file per owner, named after the owner, in the folder
    /// ApplicationReusables under the user's application data folder. Each setting is an element
    /// holding its key and the value as written by the XmlSerializer of the value's type.
    /// The file is read on every call and written on every SetValue, so a value stored by another
    /// process is seen at once.
    /// </summary>
    public class UserDataStorage
    {
        #region // fields

        private const string StorageFolderName = "ApplicationReusables";
        private const string RootElementName = "Settings";
        private const string SettingElementName = "Setting";
        private const string KeyAttributeName = "Key";

        private readonly object mLock = new object();
        private readonly string mFolder;

        #endregion // fields

        #region // constructor

        internal UserDataStorage()
        {
            mFolder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                StorageFolderName);
        }

        #endregion // constructor

        #region // public methods

        /// <summary>
        /// Gets the value stored under the key of the owner. Each call returns a new object read
        /// from the file, so changing it does not change the stored value.
        /// </summary>
        /// <typeparam name="T">The type the value was stored as.</typeparam>
        /// <param name="owner">The owner of the setting.</param>
        /// <param name="key">The key of the setting.</param>
        /// <param name="defaultValue">Returned when nothing is stored under the key or the stored
        /// value cannot be read as <typeparamref name="T"/>.</param>
        /// <returns>The stored value, or <paramref name="defaultValue"/>.</returns>
        public T GetValue<T>(EnumSettingsOwner owner, string key, T defaultValue)
        {
            lock (mLock)
            {
                XElement setting = FindSetting(Load(owner), key);
                XElement value = setting == null ? null : setting.Elements().FirstOrDefault();
                if (value == null)
                {
                    return defaultValue;
                }

                try
                {
                    using (XmlReader reader = value.CreateReader())
                    {
                        return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
                    }
                }
                catch (InvalidOperationException)
                {
                    // The value was stored as another type or is not a valid value of this one.
                    return defaultValue;
                }
            }
        }

        /// <summary>
        /// Stores the value under the key of the owner and writes the owner's file.
        /// </summary>
        /// <typeparam name="T">The type the value is stored as; GetValue must ask for the same.</typeparam>
        /// <param name="owner">The owner of the setting.</param>
        /// <param name="key">The key of the setting.</param>
        /// <param name="value">The value to store; later changes to it are not stored.</param>
        public void SetValue<T>(EnumSettingsOwner owner, string key, T value)
        {
            var serialized = new XDocument();
            using (XmlWriter writer = serialized.CreateWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
            }

            lock (mLock)
            {
                XElement root = Load(owner);
                XElement setting = FindSetting(root, key);
                if (setting == null)
                {
                    setting = new XElement(SettingElementName, new XAttribute(KeyAttributeName, key));
                    root.Add(setting);
                }
                setting.RemoveNodes();
                setting.Add(serialized.Root);

                Directory.CreateDirectory(mFolder);
                root.Save(GetFilePath(owner));
            }
        }

        #endregion // public methods

        #region // private methods

        private string GetFilePath(EnumSettingsOwner owner)
        {
            return Path.Combine(mFolder, owner + ".xml");
        }

        /// <summary>
        /// Reads the owner's file; a missing or unreadable file gives an empty root.
        /// </summary>
        private XElement Load(EnumSettingsOwner owner)
        {
            string path = GetFilePath(owner);
            if (File.Exists(path))
            {
                try
                {
                    return XElement.Load(path);
                }
                catch (XmlException)
                {
                    // A damaged file is replaced by the next SetValue.
                }
            }
            return new XElement(RootElementName);
        }

        private static XElement FindSetting(XElement root, string key)
        {
            return root.Elements(SettingElementName)
                       .FirstOrDefault(s => (string)s.Attribute(KeyAttributeName) == key);
        }

        #endregion // private methods
    }
}
