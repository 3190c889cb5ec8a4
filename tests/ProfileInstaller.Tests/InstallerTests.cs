using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Soldevio;
using Soldevio.Configuration;
using Soldevio.Data;
using Xunit;
using static ProfileInstaller.Tests.Installer;

namespace ProfileInstaller.Tests
{
    /// <summary>
    /// Each test opens its own Installer in a using block and disposes it at the end. Run takes the
    /// form handlers in the order the forms are expected to appear.
    /// </summary>
    public class InstallerTests
    {
        [Fact]
        public void Install_CollectionLandsInStoreWhereTheOtherPartsReadIt()
        {
            using (var installer = new Installer())
            {
                // Only the completion message may appear. Any other message, or any extra one,
                // fails the sequence comparison.
                installer.Install(Distrib.Write());

                Assert.Equal(new[] { RS.DoneInstall }, installer.Messages);
                var dm = installer.Manager;
                var topic = Assert.Single(Profiles(dm, Distrib.ER));
                Assert.Equal(Distrib.TopicGuid, topic.Guid);
                Assert.Equal("Legal", topic.Name);
                // in Russian, as the programs list it under a Russian UI
                var ui = System.Threading.Thread.CurrentThread.CurrentUICulture;
                // The previous UI culture is restored in finally, so a failed assertion cannot
                // leave later code on this thread in Russian.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru-RU");
                try { Assert.Equal("Юридический", Assert.Single(Profiles(dm, Distrib.ER)).Name); }
                finally { System.Threading.Thread.CurrentThread.CurrentUICulture = ui; }

                var data = dm.GetTopicData(Distrib.ER, topic.Guid);
                var dict = Assert.Single(dm.GetDictionariesInfo(Distrib.ER, data.Dictionaries));
                Assert.Equal(DictType.Profile, dict.Type);
                Assert.Equal(MemoryType.Profile, Assert.Single(dm.GetMemoriesInfo(Distrib.ER, data.Memories)).Type);
                Assert.Equal(new[] { "Soldevio", "ACME(1)", "Lex" }, data.Wwts.Select(x => x.Word));
                Assert.Equal(new[] { "ALL", "NOUN", "ALL" }, data.Wwts.Select(x => x.Class));
                Assert.True(data.Wwts[1].RegExp && data.Wwts[1].Transliterate);
                // The preprocessor's data must arrive byte for byte as the setup wrote it.
                Assert.Equal(new byte[] { 1, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0 }, Assert.Single(data.Preprocessors).Data);
                // "Address form|Polite" is converted to ids, "2|21" taken as it is, "bad" dropped
                Assert.Equal(new[] { "1:11", "2:21" }, data.Rules.Select(x => x.RuleId + ":" + x.ValueId));
                Assert.Equal(true, data.Settings.GetValue("LONG_VARIANTS"));
                // This compares strings, so the setting has to hold the Guid in its default "D"
                // text form.
                Assert.Equal(dm.GetInnerTopics(Distrib.ER).Single(x => x.Name == "Legal").Guid.ToString(), data.Settings.GetValue("InnerTopic"));

                // the connector's (002) view: another user sees it through the share with everyone
                var user = new DataManager("someone", ConfigurationManager.SoldevioConnectionString, false);
                Assert.Equal(topic.Guid, Assert.Single(Profiles(user, Distrib.ER)).Guid);
            }
        }

        [Fact]
        public void Install_AgainReplacesTheProfileAndSkipsDirectionsTheStoreLacks()
        {
            using (var installer = new Installer())
            {
                string distrib = Distrib.Write(extraProfile: "OtherJK", topicFile: "<TopicPackage><Info><Name>Legal</Name></Info><Data><Rules>"
                    + "<TransRuleSelectedValue><RuleId>7</RuleId><ValueId>70</ValueId></TransRuleSelectedValue>"
                    + "<TransRuleSelectedValue><RuleId>2</RuleId><ValueId>20</ValueId></TransRuleSelectedValue></Rules></Data></TopicPackage>");
                // Installing twice checks that a reinstall replaces the profile. With two
                // profiles, Assert.Single below would fail.
                installer.Install(distrib);
                installer.Install(distrib);

                var topic = Assert.Single(Profiles(installer.Manager, Distrib.ER));
                // the topic file's rules stay beside the setup file's, which set rule 2 anew
                var rules = installer.Manager.GetTopicData(Distrib.ER, topic.Guid).Rules;
                // The order is checked too. 7:70 stays first and 2:20 is gone, replaced by the
                // setup file's 2:21, which follows 1:11.
                Assert.Equal(new[] { "7:70", "1:11", "2:21" }, rules.Select(x => x.RuleId + ":" + x.ValueId));
                // The extra profile's JK direction gets no profile at all.
                Assert.Empty(Profiles(installer.Manager, SlidExtensions.PrefixToDirId("jk")));
            }
        }

        [Fact]
        public void DeleteProfiles_RemovesTheCheckedProfile()
        {
            using (var installer = new Installer())
            {
                var dm = installer.Manager;
                dm.CreateTopic(new Soldevio.Data.TopicInfo { DirId = Distrib.ER, Name = "A", Type = TopicType.Profile });
                dm.CreateTopic(new Soldevio.Data.TopicInfo { DirId = Distrib.ER, Name = "B", Type = TopicType.Profile });

                // Cancel on the returning choice form ends Run. List items are named by topic and
                // then direction in parentheses.
                installer.Run(On<ChooseOperationForm>(f => { Get<RadioButton>(f, "radioDeleteProfiles").Checked = true; Click(f, "buttonOK"); }),
                    On<DeleteProfilesForm>(f => Check(f, "A (English-Russian)")),
                    On<ChooseOperationForm>(f => Click(f, "buttonCancel")));

                // Only the checked profile goes. Its neighbour in the same direction stays.
                Assert.Equal(new[] { "B" }, Profiles(dm, Distrib.ER).Select(x => x.Name));
            }
        }

        [Fact]
        public void DeleteDictionaries_RemovesTheDictionaryItsFileAndItsPlaceInProfiles()
        {
            using (var installer = new Installer())
            {
                installer.Install(Distrib.Write());
                var dm = installer.Manager;
                var dict = dm.GetDictionariesInfo(Distrib.ER).Single();

                installer.Run(On<ChooseOperationForm>(f => { Get<RadioButton>(f, "radioDeleteDicts").Checked = true; Click(f, "buttonOK"); }),
                    On<DeleteDictsForm>(f => Check(f, "Legal dictionary (English-Russian)")),
                    On<ChooseOperationForm>(f => Click(f, "buttonCancel")));

                Assert.Empty(dm.GetDictionariesInfo(Distrib.ER));
                Assert.False(File.Exists(Path.Combine(installer.Store, "Dictionaries", dict.FileName)));
                // The profile itself survives but no longer refers to the deleted dictionary.
                Assert.Empty(dm.GetTopicData(Distrib.ER, Distrib.TopicGuid).Dictionaries);
            }
        }

        [Fact]
        public void DeleteMemories_RemovesTheCheckedMemory()
        {
            using (var installer = new Installer())
            {
                installer.Install(Distrib.Write());

                installer.Run(On<ChooseOperationForm>(f => { Get<RadioButton>(f, "radioDeleteTMs").Checked = true; Click(f, "buttonOK"); }),
                    On<DeleteTMsForm>(f => Check(f, "Legal memory (English-Russian)")),
                    On<ChooseOperationForm>(f => Click(f, "buttonCancel")));

                Assert.Empty(installer.Manager.GetMemoriesInfo(Distrib.ER));
                // Deleting a memory leaves the dictionary of the same collection in place.
                Assert.Single(installer.Manager.GetDictionariesInfo(Distrib.ER));
            }
        }

        // the installed profiles, without the engine's general topic of the direction
        static Soldevio.Data.TopicInfo[] Profiles(DataManager dm, int dirId)
        {
            return dm.GetTopicsForUser(dirId).Where(x => x.Type == TopicType.Profile).ToArray();
        }

        /// <summary>
        /// An absent label gives IndexOf -1, and SetItemChecked then throws, so a wrong label fails
        /// the test. Delete must come before Close.
        /// </summary>
        static void Check(Form form, string item)
        {
            var list = Get<CheckedListBox>(form, "listItems");
            list.SetItemChecked(list.Items.IndexOf(item), true);
            Click(form, "buttonDelete");
            Click(form, "buttonClose");
        }

        [Fact]
        public void Install_FolderWithoutSetupFilesIsRefused()
        {
            using (var installer = new Installer())
            {
                // with the system's UI language Russian, the forms speak it as the messages do
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru");
                string[] texts = null;
                // The first OK accepts the preselected operation.
                installer.Run(On<ChooseOperationForm>(f => Click(f, "buttonOK")),
                    On<ChooseDistribPathForm>(f => { texts = new[] { f.Text, Get<Button>(f, "buttonOK").Text }; Get<TextBox>(f, "textPath").Text = NewDir(); Click(f, "buttonOK"); }),
                    On<ChooseOperationForm>(f => Click(f, "buttonCancel")));

                Assert.Equal(new[] { "Установка профилей", "Далее" }, texts);
                Assert.Equal(new[] { RS.Err_NoCollectionDistrib }, installer.Messages);
            }
        }

        [Fact]
        public void Install_CollectionNeedingALicenceNumberStopsAtTheRefusedNumber()
        {
            using (var installer = new Installer())
            {
                installer.Run(On<ChooseOperationForm>(f => Click(f, "buttonOK")),
                    On<ChooseDistribPathForm>(f => { Get<TextBox>(f, "textPath").Text = Distrib.Write("NoNumber=0"); Click(f, "buttonOK"); }),
                    On<LicForm>(f => { Get<TextBox>(f, "textLicNum").Text = "1234-5678-9012"; Click(f, "buttonOK"); }),
                    On<LicForm>(f => Click(f, "buttonCancel")),
                    On<ChooseOperationForm>(f => Click(f, "buttonCancel")));

                Assert.Equal(new[] { RS.Err_WrongLicNum }, installer.Messages);
                Assert.Empty(Profiles(installer.Manager, Distrib.ER));
            }
        }

        [Fact]
        public void Install_BadWwtFileFailsTheProfileWithTheError()
        {
            using (var installer = new Installer())
            {
                installer.Install(Distrib.Write(wwt: new byte[] { 5, 0, 0 }));

                // Matched on the prefix only, because the error text after ": " varies.
                Assert.StartsWith(RS.DoneInstall_SeriourErr + ": ", Assert.Single(installer.Messages));
                Assert.Empty(Profiles(installer.Manager, Distrib.ER));
            }
        }

        [Fact]
        public void Install_MissingDictionaryFileStopsWithTheUnpackingError()
        {
            using (var installer = new Installer())
            {
                string distrib = Distrib.Write();
                File.Delete(Path.Combine(distrib, "legal.dic"));
                installer.Install(distrib);

                // This message is joined by a space, not by ": ".
                Assert.StartsWith(RS.Err_Unpacking + " ", Assert.Single(installer.Messages));
                Assert.Empty(Profiles(installer.Manager, Distrib.ER));
            }
        }
    }
}
