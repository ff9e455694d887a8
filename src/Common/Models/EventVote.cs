/*
 * A voting event and its open period; the Formated strings give the short date and short time in
 * the current culture.
 */
using System;

namespace MyVote.Common.Models
{
    public class EventVote
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public string StartDateFormated => $"{StartDate:g}";

        public string EndDateFormated => $"{EndDate:g}";
    }
}
