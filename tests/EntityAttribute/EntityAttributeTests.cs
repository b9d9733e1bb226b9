/*
 * Reads DataMapping and ReferencedEntity attributes back from Customer's properties with
 * reflection. It checks that the column name, DbType, referenced type, Prefix and
 * ConditionalProperty are kept as given.
 */
using System.Data;
using System.Reflection;
using FenroRa.Framework.EntityAttribute;
using Xunit;

namespace ProofsAndAlgorithms.Tests.EntityAttribute
{
    public class EntityAttributeTests
    {
        public class Address
        {
            [DataMapping("city", DbType.String)]
            public string City { get; set; }
        }

        public class Customer
        {
            [DataMapping("customer_id", DbType.Int32)]
            public int Id { get; set; }

            /// <summary>
            /// Home sets both optional named properties and Work sets neither, so the test can see
            /// that Prefix and ConditionalProperty are null when left unset.
            /// </summary>
            [ReferencedEntity(typeof(Address), Prefix = "home_", ConditionalProperty = "Id")]
            public Address Home { get; set; }

            [ReferencedEntity(typeof(Address))]
            public Address Work { get; set; }
        }

        [Fact]
        public void MappingsAreReadBackThroughReflection()
        {
            // GetCustomAttribute<T> returns null when the attribute is absent, so a missing
            // mapping would fail at the next line with a NullReferenceException.
            var mapping = typeof(Customer).GetProperty("Id").GetCustomAttribute<DataMappingAttribute>();
            Assert.Equal("customer_id", mapping.ColumnName);
            Assert.Equal(DbType.Int32, mapping.DbType);

            var home = typeof(Customer).GetProperty("Home").GetCustomAttribute<ReferencedEntityAttribute>();
            Assert.Equal(typeof(Address), home.Type);
            Assert.Equal("home_", home.Prefix);
            Assert.Equal("Id", home.ConditionalProperty);

            var work = typeof(Customer).GetProperty("Work").GetCustomAttribute<ReferencedEntityAttribute>();
            Assert.Null(work.Prefix);
            Assert.Null(work.ConditionalProperty);
        }
    }
}
