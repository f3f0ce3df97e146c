namespace SpExec.Property.Interface {
    /// <summary>
    /// The data type of a dictation property.
    /// </summary>
    public interface IPropertyDataType {
        /// <summary>
        /// Gets the type's name, such as "DATE", "DATETIME" or "TEXT".
        /// </summary>
        string Type { get; }
    }
}
