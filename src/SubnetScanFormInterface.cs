namespace SubnetPing
{
    /// <summary>
    /// A scan window that Main can switch the BETA features of.
    /// </summary>
    public interface SubnetScanFormInterface
    {
        void toggleBeta(bool enabled);
    }
}
