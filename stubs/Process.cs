// Stand-in for System.Diagnostics.Process.Start(string), the call that hands the help document
// and the maker's web page to the system. Mono 6.8 finds the desktop's opener (xdg-open) on PATH
// but then gives up before starting it, so Process.Start of a document or URL always throws
// there. This file is compiled into the program only off Windows; on Windows the real one is
// used. It starts xdg-open from PATH with the file or URL (stubs/xdg-open here), waits for it,
// and throws Win32Exception as the real one does when no opener takes it.
namespace System.Diagnostics
{
    using System.ComponentModel;
    using System.Reflection;

    internal class Process
    {
        private const int ERROR_FILE_NOT_FOUND = 2;

        public static void Start(string fileName)
        {
            ProcessStartInfo opener = new ProcessStartInfo("xdg-open", "\"" + fileName + "\"");
            opener.UseShellExecute = false;
            Type framework = typeof(ProcessStartInfo).Assembly.GetType("System.Diagnostics.Process");
            object process;
            try
            {
                process = framework.GetMethod("Start", new[] { typeof(ProcessStartInfo) }).Invoke(null, new object[] { opener });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
            framework.GetMethod("WaitForExit", Type.EmptyTypes).Invoke(process, null);
            if ((int)framework.GetProperty("ExitCode").GetValue(process) != 0)
            {
                throw new Win32Exception(ERROR_FILE_NOT_FOUND);
            }
        }
    }
}
