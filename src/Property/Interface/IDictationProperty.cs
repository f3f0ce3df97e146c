namespace SpExec.Property.Interface {
    /// <summary>
    /// A property of a dictation, shown and edited in the dictation properties control.
    /// </summary>
    public interface IDictationProperty {
        string PropertyId { get; }

        string PropertyName { get; }

        object Value { get; set; }

        bool IsEnabled { get; }

        IPropertyDataType PropertyDataType { get; }
    }
}
