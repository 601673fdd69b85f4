/*
 * Carries a command type, a retry count and a name-to-value table of command parameters filled
 * from a SECS data list. Each element of the list is read as a two-item list of parameter name
 * then value. A repeated name overwrites the earlier value.
 */
using Semi.Secs.Items;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CIM
{
    public class Command
    {
        public CommandType Cmd { get; set; }
        public int Retry { get; set; }
        public Dictionary<string, object> Values { get; private set; } = new Dictionary<string, object>();

        public Command(CommandType cmd = CommandType.None)
        {
            Cmd = cmd;
        }

        public void SetRcmdParameter(DataList list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // The as cast yields null for an element that is not a DataList, and the next line
                // then throws.
                DataList obj = list[i] as DataList;

                String cpName = obj[0].GetString();
                // Keeps the first element of the value item as a raw object, while
                // SetRcmdParameterString below stores it as text.
                object cpValue = obj[1].ElementAt(0);
                Values[cpName] = cpValue;
            }
        }

        public void SetRcmdParameterString(DataList list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                DataList obj = list[i] as DataList;

                String cpName = obj[0].GetString();
                object cpValue = obj[1].GetString();
                Values[cpName] = cpValue;
            }
        }
    }
}
