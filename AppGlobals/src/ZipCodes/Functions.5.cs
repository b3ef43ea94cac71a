#pragma warning disable CS0108

namespace ZipCodes
{
    public static partial class Functions
    {
 		#region Global Static Constants
		#endregion Global Static Constants
 		#region Global Static Variables
		#endregion Global Static Variables
   }
}
