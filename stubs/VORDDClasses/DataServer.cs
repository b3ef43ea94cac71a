// Stand-in for VORDDClasses: DataServer, the base class of the program's data servers.
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

namespace VO
{
    public partial class DataServer
    {
    }

    public partial class DbServer : DataServer
    {
    }
}
