/*
 * A named alternate account type, a NameIdentifierPair with nothing added.
 */
using FenvaDor.Model.Common;

namespace FenvaDor.Model.Entities
{
    public class AlternateAccountType : NameIdentifierPair
    {

    }
}
