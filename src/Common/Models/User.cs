/*
 * Profile data the API returns and accepts; CityId, GenderId and StratumId hold the form's
 * choices, and are 0 when none was picked.
 */
using System;

namespace MyVote.Common.Models
{
    public class User
    {
        public string UserName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Occupation { get; set; }

        public DateTime Birthdate { get; set; }

        public string PhoneNumber { get; set; }

        public int CityId { get; set; }

        public int GenderId { get; set; }

        public int StratumId { get; set; }
    }
}
