/*
 * Car type entry carrying NMsg and two display flags; ToString gives the inherited Name, so lists
 * show the name directly.
 */
#region

using FenvaDor.Model.Common;

#endregion

namespace FenvaDor.Model.Entities
{
    public class CarType : NameIdentifierPair
    {
        public string NMsg { get; set; }

        public bool IsNominated { get; set; }

        public bool ShowOnMainScreen { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
