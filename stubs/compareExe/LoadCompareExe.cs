// Stand-in for the vendor's integrity checker dll/compareExe.dll, a licence check that compares the running
// program with the vendor's own build. A rebuilt program can never match that build, so it always refuses.
namespace compareExe
{
    public class LoadCompareExe
    {
        public bool CalcMainProgram(string exePath)
        {
            return false;
        }
    }
}
