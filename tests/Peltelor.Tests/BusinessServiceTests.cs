/*
 * Exercises the generic document service over Config entities end to end: create, save, read,
 * update and delete, the events around a save, the data log, list and description queries, and
 * conversion to a new entity. xUnit builds a new instance for every test, so the constructor gives
 * each test its own service. A handler one test attaches to SaveBefore or SaveAfter therefore
 * stays with that test. Note and NotePart give the log test a second entity type, whose single
 * child holds another single child.
 */
using System;
using System.Data;
using System.IO;
using Peltelor.Common;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Services;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Metadata;
using Xunit;

namespace Peltelor.Tests
{
    /// <summary>
    /// A note whose part, and the part's own detail, are single children.
    /// </summary>
    [Serializable]
    public class Note : DataEntity
    {
        private string _noteId;
        private NotePart _part;

        [SimpleProperty]
        public string NoteId
        {
            get { return _noteId; }
            set { _noteId = value; OnPropertyChanged("NoteId"); }
        }

        [ComplexProperty]
        public NotePart Part
        {
            get { return _part; }
            set { _part = value; OnPropertyChanged("Part"); }
        }
    }

    /// <summary>
    /// Child of Note. Its Detail is typed as the base DataEntity, so it may hold an entity of any
    /// type.
    /// </summary>
    [Serializable]
    public class NotePart : DataEntity
    {
        private DataEntity _detail;

        [ComplexProperty]
        public DataEntity Detail
        {
            get { return _detail; }
            set { _detail = value; OnPropertyChanged("Detail"); }
        }
    }

    public class BusinessServiceTests : DatabaseTest
    {
        private readonly BusinessServiceEx<Config> _service;

        public BusinessServiceTests()
        {
            _service = new BusinessServiceEx<Config>();
            _service.RepairMetadata();
        }

        /// <summary>
        /// Fills in the two fields each test needs. Create already assigns the key, so a test can
        /// read ConfigId before the first save.
        /// </summary>
        private Config NewConfig(string value)
        {
            Config config = _service.Create();
            config.ObjectType = "Option";
            config.ObjectValue = value;
            return config;
        }

        [Fact]
        public void CreateSaveReadUpdateDelete()
        {
            Config config = NewConfig("<a/>");
            // The key exists before any save and has the length asserted here.
            Assert.Equal(37, config.ConfigId.Length);
            _service.Save(config);

            Config read = _service.Read(config.ConfigId);
            Assert.Equal("<a/>", read.ObjectValue);

            read.ObjectValue = "<b/>";
            _service.Save(read);
            // Saving an entity that was read back updates its row, so reading the key again gives
            // the new value.
            Assert.Equal("<b/>", _service.Read(config.ConfigId).ObjectValue);

            _service.Delete(config.ConfigId);
            Assert.False(_service.Contains(config.ConfigId));
        }

        [Fact]
        public void ErrorAddedBeforeSaveStopsTheSave()
        {
            // A handler that adds to e.Exceptions before the save makes Save throw
            // BusinessVerifyException. The exception carries the refused entity under
            // Data["MainData"], and nothing is written.
            _service.SaveBefore += (s, e) => e.Exceptions.Add(new BusinessRuleException("refused"));
            Config config = NewConfig("<a/>");

            BusinessVerifyException ex = Assert.Throws<BusinessVerifyException>(() => _service.Save(config));
            Assert.Same(config, ex.Data["MainData"]);
            Assert.False(_service.Contains(config.ConfigId));
        }

        [Fact]
        public void FailureInsideTheSaveLeavesNoRow()
        {
            // Throwing from SaveAfter, after the row was written, rolls the whole save back. The
            // row is gone by the time the exception reaches the caller.
            _service.SaveAfter += (s, e) => { throw new InvalidOperationException("after"); };
            Config config = NewConfig("<a/>");

            Assert.Throws<InvalidOperationException>(() => _service.Save(config));
            Assert.False(_service.Contains(config.ConfigId));
        }

        [Fact]
        public void DataLogKeepsOnlyCommittedSaves()
        {
            // Logging is switched on through the shared application state. The first save commits;
            // the handler added after it makes the second save fail after writing.
            Factory.GetService<Peltelor.Common.Core.IApplicationStateService>()["CanWriteLog"] = "Y";
            Config committed = NewConfig("<a/>");
            _service.Save(committed);
            _service.SaveAfter += (s, e) => { throw new InvalidOperationException("after"); };
            Config rolledBack = NewConfig("<b/>");

            Assert.Throws<InvalidOperationException>(() => _service.Save(rolledBack));
            // A save through a second service, for Note, must also reach the log, as its action,
            // type name and key separated by tabs.
            BusinessServiceEx<Note> notes = new BusinessServiceEx<Note>();
            notes.RepairMetadata();
            Note note = notes.Create();
            notes.Save(note);
            string log = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataLog.txt"));
            Assert.Contains(committed.ConfigId, log);
            // The failed save's key must be absent, so entries stay in DataLog.txt only for saves
            // that commit.
            Assert.DoesNotContain(rolledBack.ConfigId, log);
            Assert.Contains("Insert\tNote\t" + note.NoteId, log);
        }

        [Fact]
        public void DescriptionAndListGiveTheStoredNames()
        {
            BusinessServiceEx<BusinessObject> objects = new BusinessServiceEx<BusinessObject>();
            objects.RepairMetadata();
            BusinessObject first = objects.Create();
            first.Name = "Survey";
            BusinessObject second = objects.Create();
            second.Name = "Training";
            objects.Save(new[] { first, second });

            Assert.Equal("Training", objects.GetDocumentDescription(null, second.BusinessObjectId));
            // GetList returns the key first, then the requested columns. It keys the table on the
            // first column, which is what lets Rows.Find work.
            DataTable list = objects.GetList(null, new[] { "Name" }, new object[] { first.BusinessObjectId, second.BusinessObjectId });
            Assert.Equal(new object[] { first.BusinessObjectId, "Survey" }, list.Rows.Find(first.BusinessObjectId).ItemArray);
            Assert.Equal(2, list.Rows.Count);

            // Ten thousand and one values give two packages from InConditionValueHelper.
            object[] manyIds = new object[10001];
            for (int i = 0; i < manyIds.Length; i++) manyIds[i] = "id" + i;
            Assert.Equal(2, new InConditionValueHelper(manyIds).GetValuePackages().Count);

            // The overload that takes a string uses it as a filter written with bracketed table
            // and column names.
            DataTable training = objects.GetList(null, new[] { "Name" }, "[BusinessObject].[Name] = 'Training'");
            Assert.Equal(new object[] { second.BusinessObjectId, "Training" }, training.Rows[0].ItemArray);
            Assert.Equal(1, training.Rows.Count);
        }

        [Fact]
        public void ConvertFromGivesANewEntityWithANewKey()
        {
            Config source = NewConfig("<a/>");
            _service.Save(source);

            // ConvertFrom copies the values into an entity with a fresh key and does not save it.
            Config converted = _service.ConvertFrom(source);

            Assert.NotEqual(source.ConfigId, converted.ConfigId);
            Assert.Equal(37, converted.ConfigId.Length);
            Assert.Equal("<a/>", converted.ObjectValue);
            Assert.False(_service.Contains(converted.ConfigId));
        }
    }
}
