namespace Fendania.Data.Contracts
{
    /// <summary>
    /// An entity identified by an Id of type TId.
    /// </summary>
    public interface IEntity<TId>
    {
        /// <summary>
        /// Gets or sets Id.
        /// </summary>
        TId Id { get; set; }
    }
}
