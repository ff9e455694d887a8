/*
 * One gender choice; the forms offer fixed ids 1 and 2.
 */
namespace MyVote.Common.Models
{
    public class Gender
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
