/*
 * Returns the connection string named NORROZA from the application's configuration file.
 */
using System.Configuration;

namespace NORROZA
{
    public class GlobalConnection
    {
        public static string common()
        {
            return ConfigurationManager.ConnectionStrings["NORROZA"].ConnectionString;
        }
    }
}
