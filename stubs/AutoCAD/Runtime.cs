// Stand-in for AutoCAD's Autodesk.AutoCAD.Runtime: not AutoCAD, just what ProfileEdit and the example call.
namespace Autodesk.AutoCAD.Runtime
{
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public class CommandMethodAttribute : System.Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            this.GlobalName = globalName;
        }

        public string GlobalName { get; private set; }
    }

    public class Exception : System.Exception
    {
        public Exception(string message) : base(message)
        {
        }
    }
}
