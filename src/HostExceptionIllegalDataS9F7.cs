namespace CIM
{
    /// <summary>A host command whose data is illegal: answered with S9F7.</summary>
    public class HostExceptionIllegalDataS9F7 : HostException
    {
        public HostExceptionIllegalDataS9F7(string msg) : base(msg)
        {
        }
    }
}
