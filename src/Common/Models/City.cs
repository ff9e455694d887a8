/*
 * One city of a country, offered in the city picker.
 */
namespace MyVote.Common.Models
{
    public class City
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
