/*
 * Tip choice with an amount and a type. Setting Amount calls the inherited OnPropertyChanged,
 * while setting TipType does not.
 */
#region

using FenvaDor.Model.Common;
using FenvaDor.Model.Common.Enums;

#endregion

namespace FenvaDor.Model.Entities
{
    public class TipInfo : NameIdentifierPair
    {
        private int _amount;
        public int Amount
        {
            get
            {
                return _amount;
            }
            set
            {
                _amount = value;
                OnPropertyChanged("Amount");
            }
        }

        public TipType TipType { get; set; }

        public override string ToString()
        {
            return Name;
        }

        public bool IsProvided
        {
            get
            {
                // Zero counts as provided when a type is set; only a negative amount or
                // TipType.None makes this false.
                return Amount >= 0 && TipType != TipType.None;
            }
        }

        public TipInfo Clone()
        {
            // Shallow copy: reference-typed fields are shared with the original.
            return (TipInfo) MemberwiseClone();
        }

        /// <summary>
        ///     Reset the Model data
        ///     Don't need to copy over the Identifier
        /// </summary>
        public TipInfo Clear()
        {
            Amount = 0;
            TipType = TipType.None;
            // Returns this same instance rather than a copy, so calls can chain; Name is left as
            // it was.
            return this;
        }
    }
}
