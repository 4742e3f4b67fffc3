using System;
using System.Data;
using System.IO;
using Peltelor.Common;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Services;
using Xunit;

namespace Peltelor.Tests
{
    public class BusinessServiceTests : DatabaseTest
    {
        private readonly BusinessServiceEx<Config> _service;

        public BusinessServiceTests()
        {
            _service = new BusinessServiceEx<Config>();
            _service.RepairMetadata();
        }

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
            Assert.Equal(37, config.ConfigId.Length);
            _service.Save(config);

            Config read = _service.Read(config.ConfigId);
            Assert.Equal("<a/>", read.ObjectValue);

            read.ObjectValue = "<b/>";
            _service.Save(read);
            Assert.Equal("<b/>", _service.Read(config.ConfigId).ObjectValue);

            _service.Delete(config.ConfigId);
            Assert.False(_service.Contains(config.ConfigId));
        }

        [Fact]
        public void ErrorAddedBeforeSaveStopsTheSave()
        {
            _service.SaveBefore += (s, e) => e.Exceptions.Add(new BusinessRuleException("refused"));
            Config config = NewConfig("<a/>");

            BusinessVerifyException ex = Assert.Throws<BusinessVerifyException>(() => _service.Save(config));
            Assert.Same(config, ex.Data["MainData"]);
            Assert.False(_service.Contains(config.ConfigId));
        }

        [Fact]
        public void FailureInsideTheSaveLeavesNoRow()
        {
            _service.SaveAfter += (s, e) => { throw new InvalidOperationException("after"); };
            Config config = NewConfig("<a/>");

            Assert.Throws<InvalidOperationException>(() => _service.Save(config));
            Assert.False(_service.Contains(config.ConfigId));
        }

        [Fact]
        public void DataLogKeepsOnlyCommittedSaves()
        {
            Factory.GetService<Peltelor.Common.Core.IApplicationStateService>()["CanWriteLog"] = "Y";
            Config committed = NewConfig("<a/>");
            _service.Save(committed);
            _service.SaveAfter += (s, e) => { throw new InvalidOperationException("after"); };
            Config rolledBack = NewConfig("<b/>");

            Assert.Throws<InvalidOperationException>(() => _service.Save(rolledBack));
            string log = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataLog.txt"));
            Assert.Contains(committed.ConfigId, log);
            Assert.DoesNotContain(rolledBack.ConfigId, log);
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
            DataTable list = objects.GetList(null, new[] { "Name" }, new object[] { first.BusinessObjectId, second.BusinessObjectId });
            Assert.Equal(new object[] { first.BusinessObjectId, "Survey" }, list.Rows.Find(first.BusinessObjectId).ItemArray);
            Assert.Equal(2, list.Rows.Count);
        }

        [Fact]
        public void ConvertFromGivesANewEntityWithANewKey()
        {
            Config source = NewConfig("<a/>");
            _service.Save(source);

            Config converted = _service.ConvertFrom(source);

            Assert.NotEqual(source.ConfigId, converted.ConfigId);
            Assert.Equal(37, converted.ConfigId.Length);
            Assert.Equal("<a/>", converted.ObjectValue);
            Assert.False(_service.Contains(converted.ConfigId));
        }
    }
}
