/*
 * Tests two add-ins against a test database. The first is the code add-in, which gives each new
 * CodedItem a running code. The second is the option-setting service, which fills a settings
 * entity with defaults until saved values exist. CodedItem and PageOption are test entities
 * declared here, and each test first builds the tables it needs: CodedItem's in the constructor,
 * Config's inline.
 */
using System;
using Peltelor.Common;
using Peltelor.Common.Business;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Services;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Metadata;
using Xunit;

namespace Peltelor.Tests
{
    /// <summary>
    /// An entity with a code; Addins.xml attaches CodeAddin to its TypeKey.
    /// </summary>
    [Serializable]
    public class CodedItem : DataEntity, ICodeObject
    {
        private string _codedItemId;
        private string _code;

        [SimpleProperty]
        public string CodedItemId
        {
            get { return _codedItemId; }
            set { _codedItemId = value; OnPropertyChanged("CodedItemId"); }
        }

        [SimpleProperty]
        public string Code
        {
            get { return _code; }
            set { _code = value; OnPropertyChanged("Code"); }
        }
    }

    [Serializable]
    public class PageOption : DataEntity
    {
        private string _title;
        private int _pageSize;

        [SimpleProperty]
        public string Title
        {
            get { return _title; }
            set { _title = value; OnPropertyChanged("Title"); }
        }

        [SimpleProperty]
        public int PageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; OnPropertyChanged("PageSize"); }
        }
    }

    public class PageOptionService : OptionSettingService<PageOption>
    {
        /// <summary>
        /// Reset fills these values, so the first Read in the test sees Title "Default" and
        /// PageSize 20 before anything has been saved.
        /// </summary>
        public override void OnResetAfter(PageOption option)
        {
            option.Title = "Default";
            option.PageSize = 20;
        }
    }

    public class AddinTests : DatabaseTest
    {
        private readonly BusinessServiceEx<CodedItem> _items;

        public AddinTests()
        {
            _items = new BusinessServiceEx<CodedItem>();
            _items.RepairMetadata();
        }

        [Fact]
        public void CodeAddinGivesTheNextCodeAndMovesOnAfterASave()
        {
            CodedItem first = _items.Create();
            Assert.Equal("CodedItem0001", first.Code);
            _items.Save(first);

            // The next Create after the save gives 0002 while the saved record keeps 0001: a code
            // moves on only once one has been stored.
            Assert.Equal("CodedItem0002", _items.Create().Code);
            Assert.Equal("CodedItem0001", _items.Read(first.CodedItemId).Code);
        }

        [Fact]
        public void CodeAddinReplacesACodeTakenByAStoredRow()
        {
            CodedItem first = _items.Create();
            CodedItem second = _items.Create();
            // Two unsaved records get the same code because nothing stored holds 0001 yet; saving
            // second then finds 0001 taken and gives it 0002, so the next new code is 0003.
            Assert.Equal(first.Code, second.Code);
            _items.Save(first);

            _items.Save(second);

            Assert.Equal("CodedItem0002", _items.Read(second.CodedItemId).Code);
            Assert.Equal("CodedItem0003", _items.Create().Code);
        }

        [Fact]
        public void OptionSettingReadsDefaultsFirstThenTheSavedValues()
        {
            new BusinessServiceEx<Config>().RepairMetadata();
            PageOption option = new PageOptionService().Read();
            Assert.Equal("Default", option.Title);
            Assert.Equal(20, option.PageSize);

            option.Title = "Saved";
            option.PageSize = 50;
            new PageOptionService().Save(option);

            PageOption read = new PageOptionService().Read();
            Assert.Equal("Saved", read.Title);
            Assert.Equal(50, read.PageSize);

            // A refusal that names no settings record still reaches the caller, for both users.
            PageOptionService refusing = new PageOptionService();
            // The handler passes null as the first argument and reuses the event's exception list;
            // after both refused saves the stored Title is still "Saved", so neither save wrote
            // anything.
            refusing.SaveBefore += (s, e) => { throw new BusinessVerifyException(null, e.Exceptions); };
            option.Title = "Refused";
            Assert.Throws<BusinessVerifyException>(() => refusing.Save(option));
            Assert.Throws<BusinessVerifyException>(() => refusing.Save(option, new Employee()));
            Assert.Equal("Saved", new PageOptionService().Read().Title);
        }
    }
}
