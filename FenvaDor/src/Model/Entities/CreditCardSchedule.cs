/*
 * Extends a card registration with scheduling. When IsScheduled is set, UsageSchedules lists the
 * day and minute ranges for the card.
 */
using System;
using System.Net.Http;
using FenvaDor.Singletons;
using FenvaDor.Model.Requests;
using System.Xml.Serialization;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;

namespace FenvaDor.Model.Entities
{
	public class CreditCardSchedule : CreditCardRegistration
    {
        public bool IsScheduled { get; set; }
        public int TestOrder { get; set; }
        public CreditCardUsageSchedule[] UsageSchedules { get; set; }
    }

    /// <summary>
    /// Day and minute values are plain integers, with no range check or start-before-end check
    /// here.
    /// </summary>
    public class CreditCardUsageSchedule
    {
        public int DayOfWeek { get; set; }
        public int StartTimeMins { get; set; }
        public int EndTimeMins { get; set; }
    }
}
