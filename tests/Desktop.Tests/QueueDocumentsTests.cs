/*
 * Drives the translation queue's document store against a database server that each test instance
 * starts and stops through RunningServer. Every test uses a new user id and adds documents through
 * Add, which stores fixed properties and a UTF-8 text stream. The tests then check state changes,
 * the task data kept for translation, round trips of source and target data, paging with a total
 * count, and deletion.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Soldevio;
using Soldevio.TQ;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// The translation queue's store: TQ/UserDocuments as TranslationQueue calls it, over
    /// ApplicationProvider and a DbServer15 started by the test.
    /// </summary>
    public class QueueDocumentsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each fact, so every fact starts its own server and
        /// Dispose stops it afterwards.
        /// </summary>
        readonly RunningServer server = new RunningServer();
        readonly UserDocuments documents;
        /// <summary>
        /// A new user per instance keeps per-user queries such as GetUserDocuments to this test's
        /// documents.
        /// </summary>
        readonly Guid user = Guid.NewGuid();

        public QueueDocumentsTests()
        {
            documents = new UserDocuments(server.ConnectionString);
        }

        public void Dispose() { server.Dispose(); }

        /// <summary>
        /// Every document gets the same name (source and target paths joined by a newline), the
        /// same direction value and the same two properties; only the text and format vary. The
        /// returned id is the one passed to AddUserDocument.
        /// </summary>
        Guid Add(string text, IFConverterFormat format = IFConverterFormat.ConverterFormat_9_1_BodyText)
        {
            var props = new Properties();
            props.SetValue("Direction", 65538);
            props.SetValue("MarkupUNK", false);
            var id = Guid.NewGuid();
            documents.AddUserDocument("SOLDEVIO", id, user, "/in/a.txt\n/out/a_translation.txt", 65538, Guid.Empty, format, props,
                new MemoryStream(Encoding.UTF8.GetBytes(text)));
            return id;
        }

        [Fact]
        public void AddedDocument_WaitsAndMovesThroughStates()
        {
            var id = Add("hello");

            var doc = documents.GetUserDocuments("SOLDEVIO", user).Single();
            Assert.Equal(UserDocumentState.Wait, doc.State);
            Assert.Equal("/in/a.txt\n/out/a_translation.txt", doc.Name);
            Assert.Equal(65538, doc.DirId);
            // The worker's task data is read only for a document being translated.
            Assert.Null(documents.GetTaskData(id));

            // Moving the document to Translate is what makes GetTaskData return the format and
            // properties saved by Add.
            documents.UpdateUserDocumentState(id, UserDocumentState.Translate, null, DateTime.Now);
            var task = documents.GetTaskData(id);
            Assert.Equal(IFConverterFormat.ConverterFormat_9_1_BodyText, task.Format);
            Assert.Equal(65538, task.Properties.GetValue("Direction"));
            Assert.Equal(false, task.Properties.GetValue("MarkupUNK"));

            // Percent and direction are updated separately, and both are read back through
            // GetUserDocumentInfo.
            documents.UpdateUserDocumentPercent(id, 60);
            documents.UpdateUserDocumentDirection(id, 131073);
            var info = documents.GetUserDocumentInfo(id);
            Assert.Equal(60, info.Percent);
            Assert.Equal(131073, info.DirId);

            // The error text passed with the Error state is stored and returned as ErrorMessage.
            documents.UpdateUserDocumentState(id, UserDocumentState.Error, "broken", DateTime.Now);
            UserDocumentState state;
            Assert.True(documents.TryGetUserDocumentState(id, out state));
            Assert.Equal(UserDocumentState.Error, state);
            Assert.Equal("broken", documents.GetUserDocumentInfo(id).ErrorMessage);
        }

        [Fact]
        public void SourceAndTarget_RoundTrip_DeflatedOrAsStored()
        {
            var text = Add("plain source");
            using (var reader = new StreamReader(documents.GetUserDocumentSourceData(text)))
                Assert.Equal("plain source", reader.ReadToEnd());

            // A zip-based format is stored as it comes, everything else deflated; both read back whole.
            var docx = Add("PK zip bytes", IFConverterFormat.DOCX);
            using (var reader = new StreamReader(documents.GetUserDocumentSourceData(docx)))
                Assert.Equal("PK zip bytes", reader.ReadToEnd());

            // The target is passed as a file path, so a temporary file holds the text. It is
            // deleted after the text has been read back.
            string target = Path.GetTempFileName();
            File.WriteAllText(target, "translated");
            // Null is passed for both TMX arguments, and the same call sets the state checked on
            // the next line.
            documents.UpdateUserDocumentTargetAndTmxData(text, target, null, null, UserDocumentState.Complete);
            Assert.Equal(UserDocumentState.Complete, documents.GetUserDocumentInfo(text).State);
            using (var reader = new StreamReader(documents.GetUserDocumentTargetData(text)))
                Assert.Equal("translated", reader.ReadToEnd());
            File.Delete(target);
        }

        [Fact]
        public void Pages_ReportTheTotal_AndDeleteRemoves()
        {
            var ids = new[] { Add("1"), Add("2"), Add("3") };
            int total;
            // With (0, 2) two of the three documents come back, and with (1, 2) the remaining one.
            // total reports all three both times.
            Assert.Equal(2, documents.GetAllUserDocuments("SOLDEVIO", user, 0, 2, out total).Length);
            Assert.Equal(3, total);
            Assert.Single(documents.GetAllUserDocuments("SOLDEVIO", user, 1, 2, out total));

            // Once deleted, the id is unknown to TryGetUserDocumentState. DeleteAllUserDocuments
            // then removes the rest for this user.
            documents.DeleteUserDocument(ids[0]);
            UserDocumentState state;
            Assert.False(documents.TryGetUserDocumentState(ids[0], out state));
            documents.DeleteAllUserDocuments("SOLDEVIO", user);
            Assert.Empty(documents.GetUserDocuments("SOLDEVIO", user));
        }
    }
}
