/*
 * Kinds of stored document, the type of IDocument.Type; not a flags enum.
 */
namespace TradeDiary.Database.Extensibility.Enums
{
    public enum DocumentType
    {
        Master = 0x01,
        Position = 0x02,
    }
}
