/*
 * These tests check that quick-launch entries round-trip through QuickLaunchClient and
 * QuickLaunchXmlRepository on disk. Each test gets a fresh temporary folder with a templates and a
 * user subfolder, created in the constructor and deleted in Dispose. NewClient builds a new client
 * on those same folders, so a second client sees only what the first one persisted. The tests show
 * that global entries live in QuickLaunchGlobal.xml under the templates folder and personal
 * entries in QuickLaunchPersonal.xml under the user folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TalraLio.Office.Create.Data.Config;
using TalraLio.Produce.Create.API.QuickLaunch;
using Xunit;

namespace TalraLio.Tests.CreateApi
{
    public class QuickLaunchTests : IDisposable
    {
        /// <summary>
        /// This is the element namespace of the shortcut files; the legacy test writes its file by
        /// hand in it.
        /// </summary>
        private static readonly XNamespace Ns = "urn:shortcuts-schema";
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ql-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// NewClient sets only TemplatesFolder and UserDataFolder, and ExpandPath hands a path back
        /// unchanged, so the repository uses the temporary folders exactly as given.
        /// </summary>
        private class Config : IDataConfiguration
        {
            public string MachineDataFolder { get; set; }
            public string UserDataFolder { get; set; }
            public string TemplatesFolder { get; set; }
            public string InstallationFolder { get; set; }
            public string ExpandPath(string path) => path;
            public bool DEBUG { get; set; }
            public bool TalraLioEnabled { get; set; }
            public bool IsSQLInstallation { get; set; }
            public bool IsNetworkOnlyMode { get; set; }
        }

        public QuickLaunchTests()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "templates"));
            Directory.CreateDirectory(Path.Combine(_dir, "user"));
        }

        /// <summary>
        /// The delete is recursive, because the tests leave XML files in both subfolders.
        /// </summary>
        public void Dispose() => Directory.Delete(_dir, true);

        private QuickLaunchClient NewClient() => new QuickLaunchClient(new QuickLaunchXmlRepository(
            new Config { TemplatesFolder = Path.Combine(_dir, "templates"), UserDataFolder = Path.Combine(_dir, "user") }));

        [Fact]
        public void EntriesAreAddedUpdatedRemovedAndReadBack()
        {
            var client = NewClient();
            // The third argument is the TemplateId, which the read-back assertion checks (memo is
            // 2). Without IsPersonal an entry is global.
            var global = new QuickLaunchEntry("Letter", "letter.ice", 1);
            var memo = new QuickLaunchEntry("Memo", "memo.ice", 2) { IsPersonal = true };
            var fax = new QuickLaunchEntry("Fax", "fax.ice", 3) { IsPersonal = true };
            client.AddEntry(global);
            client.AddEntry(memo);
            client.AddEntry(fax);
            // The memo is renamed and moved to the global file.
            memo.DisplayName = "Short memo";
            memo.IsPersonal = false;
            // After the update the memo must leave the personal file for the global one. Once the
            // letter is removed, it is the only global entry, and fax stays the only personal one.
            client.UpdateEntry(memo);
            client.RemoveEntry(global.Id);

            var reread = NewClient();
            var moved = Assert.Single(reread.GetGlobalEntries());
            // The tuple comparison also checks that the memo keeps its Id across the move between
            // files.
            Assert.Equal((memo.Id, "Short memo", 2), (moved.Id, moved.DisplayName, moved.TemplateId));
            Assert.Equal(new[] { "Fax" }, reread.GetPersonalEntries().Select(e => e.DisplayName));
            Assert.Null(reread.GetEntry(global.Id));
        }

        [Fact]
        public void AnEntryThatCannotBeSavedIsReportedAndAnUnreadableFileIsNotWrittenOver()
        {
            var file = Path.Combine(_dir, "user", "QuickLaunchPersonal.xml");
            // The template element is never closed, so the personal file cannot be parsed.
            File.WriteAllText(file, "<shortcuts xmlns=\"urn:shortcuts-schema\"><template>");
            var client = NewClient();

            Assert.Throws<InvalidDataException>(() => client.AddEntry(new QuickLaunchEntry("Memo", "memo.ice", 2) { IsPersonal = true }));
            // The failed add must leave the unreadable file byte-for-byte as it was.
            Assert.Equal("<shortcuts xmlns=\"urn:shortcuts-schema\"><template>", File.ReadAllText(file));
            Directory.Delete(Path.Combine(_dir, "templates"));
            // With the templates folder gone, the global file cannot be written. ThrowsAny also
            // accepts IOException subclasses such as DirectoryNotFoundException.
            Assert.ThrowsAny<IOException>(() => client.AddEntry(new QuickLaunchEntry("Letter", "letter.ice", 1)));
        }

        [Fact]
        public void LegacyFileWithoutGuidsGetsStableIds()
        {
            var file = Path.Combine(_dir, "templates", "QuickLaunchGlobal.xml");
            // This legacy entry has no guid element, and its id element of 5 becomes the
            // TemplateId.
            new XElement(Ns + "shortcuts", new XElement(Ns + "template",
                new XElement(Ns + "displayName", "Old"), new XElement(Ns + "id", "5"), new XElement(Ns + "icePath", "old.ice"))).Save(file);

            var entry = Assert.Single(NewClient().GetAllEntries());
            Assert.Equal(5, entry.TemplateId);
            // Reading the legacy file writes a guid back into it, and the entry's Id is that guid.
            Assert.Equal(entry.Id, XDocument.Load(file).Descendants(Ns + "guid").Single().Value);
            // A second client reads the same Id, which shows that the id stays stable once it is
            // written.
            Assert.Equal(entry.Id, Assert.Single(NewClient().GetAllEntries()).Id);
        }

        [Fact]
        public void MenuXmlListsGlobalThenPersonalButtons()
        {
            var client = NewClient();
            // With no entries the menu has no children at all, not even separators.
            Assert.Empty(XElement.Parse(new QuickLaunchDynamicMenuBuilder(client).GetMenuXml()).Elements());

            client.AddEntry(new QuickLaunchEntry("Mine", "m.ice", 2) { IsPersonal = true });
            // Quotes, ampersand and angle brackets in the name check that the builder escapes
            // them: XElement.Parse would fail otherwise, and the label must read back unchanged.
            var global = new QuickLaunchEntry("Fish & \"Chips\" <1>", "f.ice", 1);
            client.AddEntry(global);

            var menu = XElement.Parse(new QuickLaunchDynamicMenuBuilder(client).GetMenuXml());
            XNamespace ui = "http://schemas.microsoft.com/office/2006/01/customui";
            // The global block comes first even though the personal entry was added first.
            // Separators carry a title and buttons a label, hence the fallback.
            Assert.Equal(new[] { "menuSeparator:Global", "button:Fish & \"Chips\" <1>", "menuSeparator:Personal", "button:Mine" },
                menu.Elements().Select(e => e.Name.LocalName + ":" + ((string)e.Attribute("title") ?? (string)e.Attribute("label"))));
            var button = menu.Elements(ui + "button").First();
            Assert.Equal(global.Id, (string)button.Attribute("id"));
            Assert.Equal("OnShorcutButtonPressed", (string)button.Attribute("onAction"));
        }
    }
}
