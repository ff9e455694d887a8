/*
 * A country and its cities, which fill the city picker when the country is chosen.
 */
using System.Collections.Generic;

namespace MyVote.Common.Models
{
    public class Country
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public List<City> Cities { get; set; }
    }
}
