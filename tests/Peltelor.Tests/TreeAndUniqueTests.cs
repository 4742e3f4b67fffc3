/*
 * Saves business units through a private BusinessServiceEx subclass that checks Name for
 * uniqueness. Each test checks the message of the BusinessVerifyException raised when a name
 * repeats, a parent would form a cycle, a node with children is deleted, or a second root is saved
 * into a single-root tree. Addins exposes the service's Components container, so a test can add or
 * dispose add-ins while it runs.
 */
using System.ComponentModel;
using Peltelor.Common;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Services;
using Xunit;

namespace Peltelor.Tests
{
    /// <summary>
    /// Business units with TreeNodeAddin and CheckFieldUniqueAddin attached (TestAddins.xml); the name must be unique.
    /// </summary>
    public class TreeAndUniqueTests : DatabaseTest
    {
        private class BusinessUnitService : BusinessServiceEx<BusinessUnit>
        {
            public BusinessUnitService()
            {
                // Putting Name on the check list is what makes the second "Sales" fail to save.
                CheckFieldList.Add("Name");
            }

            public IContainer Addins
            {
                // Exposes the add-ins held in Components so a test can add or dispose them.
                get { return Components; }
            }
        }

        private class SingleRootTreeNodeAddin : TreeNodeAddin<BusinessUnit, BusinessServiceEx<BusinessUnit>>
        {
            protected override bool IsMulitRoots
            {
                // Returning false allows only one root node.
                get { return false; }
            }
        }

        private readonly BusinessUnitService _units;

        public TreeAndUniqueTests()
        {
            _units = new BusinessUnitService();
            // Runs for every test, because xUnit builds a new instance and service each time.
            _units.RepairMetadata();
        }

        private BusinessUnit Save(string name, string parentId)
        {
            BusinessUnit unit = _units.Create();
            unit.Name = name;
            unit.ParentId = parentId;
            _units.Save(unit);
            return unit;
        }

        [Fact]
        public void DuplicateNameIsRefused()
        {
            Save("Sales", null);

            BusinessVerifyException ex = Assert.Throws<BusinessVerifyException>(() => Save("Sales", null));
            Assert.Equal("The value of Name already exists.", ex.Message);
        }

        [Fact]
        public void CycleAndDeleteWithChildrenAreRefused()
        {
            BusinessUnit root = Save("Head office", null);
            BusinessUnit child = Save("Sales", root.BusinessUnitId);
            BusinessUnit grandChild = Save("Export", child.BusinessUnitId);

            // The chain is Head office -> Sales -> Export. Making Export the parent of Head office
            // would close a loop, so Save refuses it.
            root.ParentId = grandChild.BusinessUnitId;
            BusinessVerifyException cycle = Assert.Throws<BusinessVerifyException>(() => _units.Save(root));
            Assert.Equal(string.Format("Node {0} cannot use its descendant {1} as its parent.", root.BusinessUnitId, grandChild.BusinessUnitId), cycle.Message);

            BusinessVerifyException delete = Assert.Throws<BusinessVerifyException>(() => _units.Delete(child.BusinessUnitId));
            Assert.Equal(string.Format("Node {0} has child nodes and cannot be deleted.", child.BusinessUnitId), delete.Message);
            // The refused delete leaves the child in place.
            Assert.True(_units.Contains(child.BusinessUnitId));

            // A disposed add-in no longer guards its service.
            _units.Addins.Components[TreeNodeAddin<BusinessUnit, BusinessServiceEx<BusinessUnit>>.NAME].Dispose();
            // Once the tree add-in is disposed, the same delete goes through.
            _units.Delete(child.BusinessUnitId);
            Assert.False(_units.Contains(child.BusinessUnitId));
        }

        [Fact]
        public void SingleRootTreeRefusesASecondRoot()
        {
            // The single-root add-in is added before any save. Saving the one root a second time
            // is accepted, and only the new root "Branch" is refused.
            _units.Addins.Add(new SingleRootTreeNodeAddin());
            BusinessUnit root = Save("Head office", null);
            _units.Save(root);

            BusinessVerifyException ex = Assert.Throws<BusinessVerifyException>(() => Save("Branch", null));
            Assert.Equal("Only one root node is allowed.", ex.Message);
        }
    }
}
