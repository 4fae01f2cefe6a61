/*
 * Customer notification preferences: email or SMS on approach, and sounds on accept or approach.
 */
using FenvaDor.Model.Common.Enums;

namespace FenvaDor.Model.Entities
{
    public class CustomerSettings
    {
        public bool EmailOnApproach { get; set; }

        public bool SMSOnApproach { get; set; }

        public bool SoundOnAccept { get; set; }

        public bool SoundOnApproach { get; set; }
    }
}
