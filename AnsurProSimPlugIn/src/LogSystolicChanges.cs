/*
 * Declares a public class exposing a parameterless Log method.
 */
namespace AnsurProSimPlugIn
{
    public class LogSystolicChanges
    {
        public void Log ()
        {
        }
    }
}
