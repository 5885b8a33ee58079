/*
 * Pairs an error code with a message and renders them as "[code]:message", the form Logger writes
 * for coded errors.
 */
namespace Ralvelix.Connection
{
    public class ErrorLog
    {
        public ErrorLog(string code, string msg)
        {
            this.ErrorCode = code;
            this.ErrMsg = msg;
        }
        public string ErrorCode { get; set; }
        public string ErrMsg { get; set; }

        public override string ToString()
        {
            // Example: code "E20000" with "Primary Message Not Exist or Timeout" gives
            // "[E20000]:Primary Message Not Exist or Timeout".
            return string.Format("[{0}]:{1}",this.ErrorCode,this.ErrMsg);
        }
    }
}
