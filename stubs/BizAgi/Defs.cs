// Stand-in of the Bizagi engine: the credential, button, entity and option types that the host hands in.
namespace BizAgi.Authentication
{
    public class CCredential
    {
    }
}

namespace BizAgi.UI.Util
{
    public class CButtonInfo
    {
    }
}

namespace BizAgi.PAL
{
    public interface IXPathable
    {
    }

    public interface IBaseEntity
    {
    }

    public class CBaseEntity : IBaseEntity
    {
    }
}

namespace BizAgi.Defs
{
    public enum EProcessSuspendResumeOptions
    {
        Process = 0,
        ProcessAndSubProcesses = 1
    }
}
