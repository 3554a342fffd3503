using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

// The tests share one program (its main menu and TCP client): they run one class after another
// in a fixed order, by class name, instead of xunit's order that changes from run to run.
[assembly: TestCollectionOrderer("MK9_System_Manager.Tests.ByName", "Tests")]

namespace MK9_System_Manager.Tests
{
    public class ByName : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(collection => collection.DisplayName, StringComparer.Ordinal);
        }
    }
}
