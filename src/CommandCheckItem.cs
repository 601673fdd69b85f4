/*
 * Holds a single command name string, which stays null until assigned.
 */
namespace CIM
{
    public class CommandCheckItem
    {
        public string COMMAND { get; set; }

        public CommandCheckItem()
        {
        }
    }
}
