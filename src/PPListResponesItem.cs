/*
 * Shapes a process-program list response: a preset command name and a list of recipe ID and
 * explanation pairs, with strings starting empty.
 */
using System.Collections.Generic;

namespace CIM
{
    public class PPListResponesItem
    {
        public string COMMAND { get; set; } = "PPLIST_RESPONSE";
        public List<PPList> PPLIST { get; set; } = new List<PPList>();

        public PPListResponesItem()
        {

        }

        public class PPList
        {
            public string PPID { get; set; } = "";
            public string EXPLANATION { get; set; } = "";

            public PPList()
            {

            }
        }
    }
}
