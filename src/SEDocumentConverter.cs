/*
 * Base of the SolidEdge converters: holds the owning wrapper and the document's highlight sets,
 * both set by the converter constructors and used by the wrapper's highlight methods.
 */
namespace MultiConvert
{
    using SolidEdgeFramework;

    internal abstract class SEDocumentConverter : MultiConvertDocumentConverter
    {
        protected SEApplicationWrapper Application;
        internal HighlightSets HighlightSets { get; set; }
    }
}
