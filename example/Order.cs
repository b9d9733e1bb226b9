using System.Data;
using FenroRa.Framework.EntityAttribute;

namespace ProofsAndAlgorithms.Example
{
    /// <summary>
    /// A small entity: its id column, and the order it was split from as a nested entity.
    /// </summary>
    public class Order
    {
        /// <summary>
        /// Mapped to the order_id column.
        /// </summary>
        [DataMapping("order_id", DbType.Int32)]
        public int Id { get; set; }

        /// <summary>
        /// The parent order, read from the columns that start with parent_.
        /// </summary>
        [ReferencedEntity(typeof(Order), Prefix = "parent_", ConditionalProperty = "Id")]
        public Order Parent { get; set; }
    }
}
