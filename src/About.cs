/*
 * Shows this assembly's name and version in the Eula dialog.
 */
namespace SubnetPing
{
    public class About : Eula
    {
        public About() : base("About this Software",
            typeof(About).Assembly.GetName().Name + "\r\nVersion " + typeof(About).Assembly.GetName().Version)
        {
        }
    }
}
