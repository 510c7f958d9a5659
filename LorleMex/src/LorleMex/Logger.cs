/*
 * Provides the shared log4net logger named PWLogger, used by the printing code.
 */
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;


namespace LorleMex
{
   public class Logger
   {
      public static readonly log4net.ILog Log = log4net.LogManager.GetLogger( "PWLogger" );
   }
}
