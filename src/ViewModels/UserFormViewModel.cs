/*
 * Shared form state for registration and profile. It holds country and city pickers, where
 * choosing a country swaps the city list, and fixed gender and stratum choices. Fill writes the
 * chosen ids into a User.
 */
using MyVote.Common.Models;
using System.Collections.Generic;
using System.Linq;

namespace MyVote.App.ViewModels
{
    public class UserFormViewModel : BaseViewModel
    {
        private List<Country> countries;
        private Country country;
        private List<City> cities;
        private City city;

        public List<Country> Countries
        {
            get => countries;
            set => Set(ref countries, value);
        }

        public Country Country
        {
            get => country;
            set
            {
                Set(ref country, value);
                // A chosen country replaces Cities with its own list, and null clears it; City
                // itself is not reset here.
                Cities = value?.Cities;
            }
        }

        public List<City> Cities
        {
            get => cities;
            set => Set(ref cities, value);
        }

        public City City
        {
            get => city;
            set => Set(ref city, value);
        }

        /// <summary>
        /// Fixed choices with ids 1 and 2, not loaded from the server.
        /// </summary>
        public List<Gender> Genders { get; } = new List<Gender> { new Gender { Id = 1, Name = "Female" }, new Gender { Id = 2, Name = "Male" } };

        public Gender Gender { get; set; }

        /// <summary>
        /// Six strata, whose ids and names both run from 1 to 6.
        /// </summary>
        public List<Stratum> Stratums { get; } = Enumerable.Range(1, 6).Select(i => new Stratum { Id = i, Name = $"{i}" }).ToList();

        public Stratum Stratum { get; set; }

        protected async void LoadCountries(int cityId)
        {
            Countries = (List<Country>)(await Send<List<Country>>("/Countries")).Result;
            // Finds the country whose cities contain cityId; setting it fills Cities, which the
            // next line then searches. E.g. city 2 in country 1 selects both, and no match leaves
            // both null.
            Country = Countries?.FirstOrDefault(c => c.Cities.Any(city => city.Id == cityId));
            City = Cities?.FirstOrDefault(c => c.Id == cityId);
        }

        protected void Fill(User user)
        {
            // Each picker left unselected is written as 0.
            user.CityId = City?.Id ?? 0;
            user.GenderId = Gender?.Id ?? 0;
            user.StratumId = Stratum?.Id ?? 0;
        }
    }
}
