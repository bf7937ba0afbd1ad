namespace SubnetPing
{
    /// <summary>
    /// TraceV4's trace for an IPv6 address or a host name as typed, which the trace resolves to
    /// its first address of either family.
    /// </summary>
    public class TraceV6 : TraceV4
    {
        public TraceV6(string target) : base(target)
        {
        }
    }
}
