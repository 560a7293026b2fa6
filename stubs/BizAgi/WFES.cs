// Stand-in of the Bizagi engine (BizAgi.WFES): the work item that the host hands in, its case's attributes and the process an action was about.
using System.Collections;
using BizAgi.Authentication;
using BizAgi.PAL;

namespace BizAgi.WFES
{
    public interface ICAPIWorkItem
    {
        CCredential WorkingCredential { get; }
    }

    public class CAPIWorkItem : ICAPIWorkItem, IXPathable
    {
        internal readonly Hashtable attributes = new Hashtable();

        public CCredential WorkingCredential { get; set; }
    }

    public class CRuleAttributeHashTable : Hashtable
    {
        private readonly Hashtable attributes;

        public CRuleAttributeHashTable(ICAPIWorkItem workItem)
        {
            attributes = ((CAPIWorkItem)workItem).attributes;
        }

        public override object this[object key]
        {
            get { return attributes[key]; }
            set { attributes[key] = value; }
        }
    }

    public class CProcess
    {
        public int ProcessId { get; set; }

        public int CaseId { get; set; }
    }
}
