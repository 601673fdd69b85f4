/*
 * Exceptions that carry host acknowledge codes: an HCACK for the command as a whole and, per
 * parameter, a name with its CPACK code. The fields default to Confirmed and No_Error. The
 * four-argument constructor also puts its parameter and code as the first entries in both lists,
 * and HostExceptionParamInvalid fixes the HCACK to the invalid-parameter value.
 */
using System;
using System.Collections.Generic;

namespace CIM
{
    public class HostException : ApplicationException
    {
        public HostException(string msg) : base(msg)
        {
        }

        /// <summary>
        /// Leaves both lists empty and sets paraName and nCPACK to the same values as their
        /// initializers.
        /// </summary>
        public HostException(string msg, eHCACK nHCACK) : base(msg)
        {
            this.paraName = "";
            this.nHCACK = nHCACK;
            this.nCPACK = eCPACK.No_Error;
        }

        public HostException(string msg, eHCACK nHCACK, string strParaName, eCPACK nCPACK) : base(msg)
        {
            this.nHCACK = nHCACK;
            this.paraName = strParaName;
            this.nCPACK = nCPACK;
            this.listParaName.Add(strParaName);
            this.listCPACK.Add(nCPACK);
        }
        // HCACK
        public string paraName = "";
        public eHCACK nHCACK = eHCACK.Confirmed;
        public eCPACK nCPACK = eCPACK.No_Error;
        /// <summary>
        /// Entries in this list and listCPACK pair up by index, as the four-argument constructor
        /// adds to both together.
        /// </summary>
        public List<string> listParaName = new List<string>();
        public List<eCPACK> listCPACK = new List<eCPACK>();
    }

    public class HostExceptionParamInvalid : HostException
    {
        public HostExceptionParamInvalid(string msg, string strParaName, eCPACK nCPACK) : base(
            msg,
            eHCACK.At_least_one_parameter_is_invalid,
            strParaName,
            nCPACK)
        {
        }
    }
}
