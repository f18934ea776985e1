/*
 * Checks that IDs sort by value, that ID.ToArray keeps list order and maps a null list to null,
 * and that an ID does not equal a boxed uint.
 */
using System.Collections.Generic;
using DBCommon;
using Xunit;

namespace Tests.DBCommonTests
{
    public class IDTests
    {
        [Fact]
        public void IdsSortByValueAndConvertToArraysInOrder()
        {
            var ids = new List<ID> { 30u, 10u, 20u };
            ids.Sort();
            Assert.Equal(new uint[] { 10, 20, 30 }, ID.ToArray(ids));
            Assert.Null(ID.ToArray((List<ID>)null));
            Assert.False(((ID)5u).Equals((object)5u));
        }
    }
}
