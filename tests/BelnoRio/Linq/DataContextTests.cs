/*
 * Builds a DataContext<Row> over the attribute-mapped Rows table and expects construction and
 * SourceTable to work without a database server, with the table typed to Row. An empty connection
 * string must be rejected with an ArgumentException or a subclass.
 */
using System;
using System.Data.Linq.Mapping;
using BelnoRio.Linq;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Linq
{
    public class DataContextTests
    {
        [Table(Name = "Rows")]
        public class Row
        {
            [Column(IsPrimaryKey = true)]
            public int Id { get; set; }
        }

        [Fact]
        public void ContextOverTableIsMadeWithoutAServer()
        {
            using (var context = new DataContext<Row>("Data Source=127.0.0.1;Initial Catalog=Proofs;Integrated Security=true"))
            {
                Assert.NotNull(context.SourceTable);
                Assert.Equal(typeof(Row), ((System.Linq.IQueryable)context.SourceTable).ElementType);
            }
            Assert.ThrowsAny<ArgumentException>(() => new DataContext<Row>(""));
        }
    }
}
