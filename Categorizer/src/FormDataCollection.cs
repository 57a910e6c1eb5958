namespace Categorizer
{
    /// <summary>
    /// Held by the Categorizer as fdc_Data. No member of it is used.
    /// </summary>
    internal class FormDataCollection
    {
    }
}
