using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using TalraLio.Office.Create.Data.Config;

namespace TalraLio.Produce.Create.API.QuickLaunch
{
    /// <summary>
    /// A repository for constructing and persisting a collection of QucikLaunch entries.
    /// </summary>
    public class QuickLaunchXmlRepository : IQuickLaunchXmlRepository
    {
        #region Class Attributes

        private const string NamespacePrefix = "esq";
        private const string NamespaceUrl = "urn:shortcuts-schema";
        private const string EntryXmlPath = "descendant::esq:template";
        private const string GUIDXmlPath = "descendant::esq:guid";
        private const string DisplayNameXmlPath = "descendant::esq:displayName";
        private const string IdXmlPath = "descendant::esq:id";
        private const string IcePathXmlPath = "descendant::esq:icePath";

        private const string StartElement = "shortcuts";
        private const string EntryStartElement = "template";
        private const string GuidElement = "guid";
        private const string DisplayNameElement = "displayName";
        private const string TemplateIdElement = "id";
        private const string IcePathElement = "icePath";
        private const string GlobalFileName = "QuickLaunchGlobal.xml";
        private const string PersonalFileName = "QuickLaunchPersonal.xml";
        /// <summary>
        /// Keyed by entry Id; global and personal entries share one dictionary, so an id present in
        /// both files keeps the personal one, which is read second.
        /// </summary>
        private IDictionary<string, IQuickLaunchEntry> _entriesDictionary;
        private bool _legacyGlobalFound;
        private bool _legacyPersonalFound;
        private bool _globalUnreadable;
        private bool _personalUnreadable;


        #endregion

        #region Construction/Setup/Teardown

        /// <summary>
        /// Creates a repository capable of handling xml persisted existing and new entries.
        /// </summary>
        /// <param name="config">Location of the folders holding the Quick Launch xml files.</param>
        public QuickLaunchXmlRepository(IDataConfiguration config)
        {
            GlobalXmlPath = string.Format("{0}\\{1}", config.TemplatesFolder, GlobalFileName);
            PersonalXmlPath = string.Format("{0}\\{1}", config.UserDataFolder, PersonalFileName);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Loaded lazily on first use: global file first, then personal. Entries read without a
        /// guid get a new id, and their file is rewritten straight away so the id stays the same on
        /// later loads; a file that cannot be rewritten still gives its entries.
        /// </summary>
        private IDictionary<string, IQuickLaunchEntry> QuickLaunchEntries
        {
            get
            {
                if (_entriesDictionary == null)
                {
                    _entriesDictionary = new Dictionary<string, IQuickLaunchEntry>();
                    ReadEntriesFromFile(GlobalXmlPath, false);
                    ReadEntriesFromFile(PersonalXmlPath, true);
                    // Writing here runs WriteXml, which reads Entries and so this property; this
                    // is safe only because the dictionary field is already assigned above.
                    try { if (_legacyGlobalFound) WriteXml(false); } catch (Exception) { }
                    try { if (_legacyPersonalFound) WriteXml(true); } catch (Exception) { }
                }

                return _entriesDictionary;
            }
        }

        #endregion

        #region Implementation of IQuickLaunchRepository

        /// <summary>
        /// Get all valid entries for this repository.
        /// </summary>
        /// <value>A collection of all Quick Launch entries.</value>
        public IEnumerable<IQuickLaunchEntry> Entries { get { return QuickLaunchEntries.Values; } }

        public string GlobalXmlPath { get; private set; }

        public string PersonalXmlPath { get; private set; }

        /// <summary>
        /// Adds a new QuickLaunch entry in its own group.
        /// </summary>
        /// <param name="newEntry">The QuickLaunch entry.  <see cref="QuickLaunchEntry"/></param>
        public void Add(IQuickLaunchEntry newEntry)
        {
            QuickLaunchEntries[newEntry.Id] = newEntry;
            // Only the file matching the entry's scope is rewritten; the whole file is regenerated
            // from memory, not appended to.
            WriteXml(newEntry.IsPersonal);
        }

        /// <summary>
        /// Rewrites one whole file from the in-memory entries of that scope. A read-only file is
        /// unlocked for the write and locked again afterwards. A failure is thrown to the caller;
        /// the in-memory change stays even though the file is not updated.
        /// </summary>
        private void WriteXml(bool isPersonal)
        {
            var filepath = isPersonal ? PersonalXmlPath : GlobalXmlPath;
            // A file that could not be read is not written over, so its entries are not lost.
            if (isPersonal ? _personalUnreadable : _globalUnreadable)
                throw new InvalidDataException(string.Format("{0} could not be read, so it is not overwritten.", filepath));

            var fileWasReadonly = FileIsReadOnly(filepath);
            try
            {
                if (fileWasReadonly)
                    SetFileReadOnly(false, filepath);

                // Checked again because clearing the flag can fail silently; if the file is still
                // read-only nothing is written, and the caller is told.
                if (FileIsReadOnly(filepath))
                    throw new UnauthorizedAccessException(string.Format("{0} is read-only.", filepath));
                else
                {
                    var xmlWriterSettings = new XmlWriterSettings { Indent = true };

                    using (var writer = XmlWriter.Create(filepath, xmlWriterSettings))
                    {
                        // Start Document
                        writer.WriteStartDocument();
                        writer.WriteStartElement(StartElement, NamespaceUrl);

                        // The list is copied first so the dictionary is not enumerated while the
                        // writer runs.
                        Entries.Where(x => x.IsPersonal == isPersonal).ToList().ForEach(x =>
                        {

                            // Template
                            writer.WriteStartElement(EntryStartElement);
                            // The guid is written on every save, so a legacy file without guids
                            // gets them on its first rewrite.
                            writer.WriteElementString(GuidElement, x.Id);
                            writer.WriteElementString(DisplayNameElement, x.DisplayName);

                            // Template Id
                            writer.WriteElementString(TemplateIdElement, x.TemplateId.ToString());

                            // Ice File Location
                            writer.WriteElementString(IcePathElement, x.IceFile);
                            writer.WriteEndElement();
                        });

                        // End Document
                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                    }
                }
            }
            finally
            {
                // A file that was read-only is locked again, whether or not the write succeeded.
                if (fileWasReadonly)
                    SetFileReadOnly(true, filepath);
            }
        }

        /// <summary>
        /// Retrieve a QuickLaunch entry by id if it exists, otherwise return <b>null</b>.
        /// </summary>
        /// <param name="id">Id of the entry used as a dictionary key.</param>
        /// <returns>A QuickLaunch entry.</returns>
        public IQuickLaunchEntry GetEntryById(string id)
        {
            return QuickLaunchEntries.ContainsKey(id) ? QuickLaunchEntries[id] : null;
        }

        /// <summary>
        /// Remove an entry by Id.
        /// </summary>
        /// <param name="id">Id of the entry used as a dictionary key.</param>
        public void Remove(string id)
        {
            if (QuickLaunchEntries.ContainsKey(id))
            {
                var entry = QuickLaunchEntries[id];
                QuickLaunchEntries.Remove(id);
                // The entry is fetched before removal because its scope decides which file is
                // rewritten.
                WriteXml(entry.IsPersonal);
            }
        }

        /// <summary>
        /// Update an existing entry.  If it does not exist, add to xml file. 
        /// </summary>
        /// <param name="entry">QuickLaunch entry to update.</param>
        public void Update(IQuickLaunchEntry entry)
        {
            // Both files are rewritten, so an entry moved between global and personal leaves its
            // old file.
            QuickLaunchEntries[entry.Id] = entry;
            WriteXml(entry.IsPersonal);
            WriteXml(!entry.IsPersonal);
        }

        /// <summary>
        /// Read the existing QuickLaunch entries if the provided xml file exists.
        /// </summary>
        private void ReadEntriesFromFile(string file, bool personal)
        {
            try
            {
                // A missing file simply gives no entries; a parse or read error leaves whatever
                // was read so far, and the file is marked so that WriteXml does not write over it.
                if (!File.Exists(file)) return;

                var xmlDocument = new XmlDocument();
                xmlDocument.Load(file);

                var namespaceManager = new XmlNamespaceManager(xmlDocument.NameTable);
                namespaceManager.AddNamespace(NamespacePrefix, NamespaceUrl);
                var entryNodes = xmlDocument.DocumentElement.SelectNodes(EntryXmlPath, namespaceManager);
                
                foreach (XmlElement node in entryNodes)
                {
                    var templateId = 0;

                    var guid = node.SelectSingleNode(GUIDXmlPath, namespaceManager)?.InnerText;
                    var displayName = node.SelectSingleNode(DisplayNameXmlPath, namespaceManager)?.InnerText;
                    var idText = node.SelectSingleNode(IdXmlPath, namespaceManager)?.InnerText;
                    // A missing or non-numeric id leaves the template id at zero.
                    int.TryParse(idText, out templateId);
                    var iceFile = node.SelectSingleNode(IcePathXmlPath, namespaceManager)?.InnerText;
                    // An entry with no guid is legacy data: it gets a new GUID and the flag makes
                    // the file be rewritten after loading.
                    if (string.IsNullOrWhiteSpace(guid))
                    {
                        if (personal) _legacyPersonalFound = true;
                        else _legacyGlobalFound = true;
                        AddEntryToDictionary(new QuickLaunchEntry(displayName, iceFile, templateId) { IsPersonal = personal });
                    }
                    else
                        AddEntryToDictionary(new QuickLaunchEntry(guid, displayName, iceFile, templateId) { IsPersonal = personal });
                }
            }
            catch (Exception)
            {
                if (personal) _personalUnreadable = true;
                else _globalUnreadable = true;
            }
        }

        /// <summary>
        /// Add an item to the internal entries dictionary.
        /// </summary>
        /// <param name="entry">The entry.</param>
        private void AddEntryToDictionary(IQuickLaunchEntry entry)
        {
            QuickLaunchEntries[entry.Id] = entry;
        }

        /// <summary>
        /// Set or clear the read only flag of the xml file.
        /// </summary>
        private void SetFileReadOnly(bool makeReadOnly, string path)
        {
            try
            {
                var fileInfo = new FileInfo(path);

                if (fileInfo.Exists)
                {
                    fileInfo.IsReadOnly = makeReadOnly;
                }
            }
            catch (Exception)
            {
                // ignore failures
            }
        }

        private bool FileIsReadOnly(string path)
        {
            // A missing file counts as not read-only, so WriteXml creates it.
            return File.Exists(path) && new FileInfo(path).IsReadOnly;
        }

         #endregion
    }
}
