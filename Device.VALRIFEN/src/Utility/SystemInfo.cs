/*
 * Exposes the configuration file path that is set up for the current application domain.
 */
using System;


namespace Device.VALRIFEN.Utility
{
    public static class SystemInfo
    {
        public static String ConfigurationFileLocation 
        { 
            get 
            {
                return System.AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            } 
        }
    }
}
