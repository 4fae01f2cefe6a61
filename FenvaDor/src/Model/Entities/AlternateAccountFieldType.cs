/*
 * Names the value kind of an alternate-account field: text, number or date, with Text (0) the
 * default.
 */
namespace FenvaDor.Model.Entities
{
    public enum AlternateAccountFieldType
    {
        Text,
        Number,
        Date
    }
}
