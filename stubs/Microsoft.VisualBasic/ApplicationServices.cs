// Stand-in for Microsoft's VB runtime (Debian's Mono ships none): only the members the program calls.
namespace Microsoft.VisualBasic.ApplicationServices
{
    public class ApplicationBase
    {
        public ApplicationBase() { }
    }
}

namespace Microsoft.VisualBasic.Devices
{
    public class Computer
    {
        public Computer() { }
    }
}
