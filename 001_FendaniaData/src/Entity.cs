using Fendania.Data.Contracts;

namespace Fendania.Data
{
    /// <summary>
    /// Provides action entity
    /// </summary>
    public class Entity<TId> : IEntity<TId>
    {
        /// <summary>
        /// Instances an entity
        /// </summary>
        public Entity()
        {
        }

        /// <summary>
        /// Gets or sets Id.
        /// </summary>
        public TId Id { get; set; }
    }

    /// <summary>
    /// Provides action entity
    /// </summary>
    public class Entity : Entity<int>
    {
    }
}
