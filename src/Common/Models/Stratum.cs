/*
 * One stratum choice; the forms offer ids 1 to 6.
 */
namespace MyVote.Common.Models
{
    public class Stratum
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
