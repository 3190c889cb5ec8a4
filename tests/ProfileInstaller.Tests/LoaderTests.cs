using System.Collections;
using System.Linq;
using Soldevio.Kernel8;
using SoldevioInifileManager;
using Xunit;

namespace ProfileInstaller.Tests
{
    public class LoaderTests
    {
        /// <summary>
        /// The ini-file manager is a COM object reading the distrib folder. The direction key must
        /// be a long, because a boxed int never equals a boxed long in a Hashtable.
        /// </summary>
        static DictCollectionLoader Loader(string distrib)
        {
            var fm = (ISoldevioInifileManager)ComObjectCreator.CreateInstance("SoldevioInifileMng.dll",
                "5D93D7FD-70B7-4C7E-9C9A-7FC8F23DCE63", "3916EEF8-79FC-4244-8D1C-B0A88A0F67CC");
            fm.Initialize(distrib);
            var directions = new Hashtable { { (long)Distrib.ER, "English-Russian" } };
            var loader = new DictCollectionLoader(fm, ref directions);
            // An initialization failure stops here, not inside the test's own assertions.
            Assert.True(loader.Initialize());
            return loader;
        }

        [Fact]
        public void LoadParams_MissingKeysTakeTheDefaultsAndNumberedSectionsAreProducts()
        {
            // The Installer is created only for what it sets up, and it is disposed afterwards.
            using (new Installer())
            {
                var prms = new SDictDistribParams();
                // Apart from NoNumber, the keys are absent, so the trial type and its 30-day
                // duration are defaults.
                Assert.True(Loader(Distrib.Write("NoNumber=1")).LoadParams(ref prms));

                Assert.False(prms.IsNeedNumber());
                Assert.Equal(TrialType.TrialRelative, prms.nTrialType);
                Assert.Equal(30, prms.nTrialDuration);
                Assert.False(prms.IsInternal());
                Assert.Equal(new ulong[] { 100 }, prms.listProductID);
            }
        }

        [Fact]
        public void Load_ByProductReadsCodeIdAndAddsTheDirectionsToTheName()
        {
            using (new Installer())
            {
                var distrib = new CDictDistrib();
                // This loads only the collection listed under product 100.
                Assert.Equal(1, Loader(Distrib.Write(extraProfile: "OtherJK")).Load(distrib, 100));

                Assert.Equal("T-100", distrib.GetCodeID());
                var collection = distrib.RefList().Single();
                // only directions the store has are named; JK is not one of them
                Assert.Equal("Law (ER)", collection.strName);
                Assert.Equal(new[] { "Legal", "Other" }, collection.m_listTopics.Select(x => x.m_strDisplayName));
                Assert.Equal("Legal dictionary", collection.m_listTopics[0]._dictInfos.Single().m_strFullName);
            }
        }

        [Fact]
        public void Load_KeepsANameEndingInAnUppercaseDirectionPart()
        {
            using (new Installer())
            {
                var distrib = new CDictDistrib();
                // The name already ends in an uppercase direction part, so nothing is appended to
                // it.
                Loader(Distrib.Write(name: "Law (EN-RU)")).Load(distrib);

                Assert.Equal("Law (EN-RU)", distrib.RefList().Single().strName);
            }
        }
    }
}
