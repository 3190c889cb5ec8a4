/*
 * Appends each trace message to one log file, wrapped in dash separator lines, and retries after a
 * 20 ms pause when an IOException occurs. The file path is worked out on first write from the
 * listener's "filename" and "appName" attributes, the configured logs path and the APP_POOL_ID
 * process variable, then cached. The retry count comes from the "attempts" attribute and defaults
 * to 10. TraceData and Write both hand off to WriteLine.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
using Soldevio.Configuration;

namespace Soldevio.Logging
{
    public class SingleFileTraceListener : CustomTraceListener
    {
        /// <summary>
        /// An empty value means the path is not resolved yet, and LogFileName resolves it on first
        /// use.
        /// </summary>
        string logFileName = "";
        /// <summary>
        /// The value -1 means the attribute has not been read yet; Attempts replaces any value
        /// below 1.
        /// </summary>
        int attempts = -1;

        public override bool IsThreadSafe => true;

        public override void TraceData( TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data )
        {
            // A LogEntry is formatted only when a formatter is configured; any other data falls
            // back to ToString.
            if( data is LogEntry && Formatter != null )
            {
                WriteLine( Formatter.Format( data as LogEntry ) );
            }
            else
            {
                WriteLine( data.ToString() );
            }
        }

        public override void Write( string message )
        {
            WriteLine( message );
        }

        public override void WriteLine( string message )
        {
            // If every attempt throws IOException, the message is dropped; other exceptions
            // propagate to the caller.
            for( int i = 0; i < Attempts; ++i )
            {
                try
                {
                    // Each message becomes three lines: 40 dashes, the message, then 40 dashes.
                    File.AppendAllLines( LogFileName, new string[]{ new string( '-', 40 ), message, new string( '-', 40 ) } );
                    break;
                }
                catch( IOException )
                {
                    Thread.Sleep( 20 );
                    continue;
                }
            }
        }

        string LogFileName
        {
            get
            {
                // The check is repeated inside the lock so only the first caller builds the path;
                // later calls return the cached value.
                if( string.IsNullOrEmpty( logFileName ) ) lock( this ) if( string.IsNullOrEmpty( logFileName ) )
                {
                    string fileName = Attributes.ContainsKey( "filename" ) ? Attributes[ "filename" ] : "";
                    // A rooted filename is used exactly as given, and appName and the pool are
                    // ignored.
                    if( !string.IsNullOrEmpty( fileName ) && Path.IsPathRooted( fileName ) )
                    {
                        logFileName = fileName;
                        return logFileName;
                    }
                    string path = ConfigurationManager.LogsPath;
                    string appName = Attributes.ContainsKey( "appName" ) ? Attributes[ "appName" ] : "";
                    string appPoolName = Environment.GetEnvironmentVariable( "APP_POOL_ID", EnvironmentVariableTarget.Process );
                    if( !string.IsNullOrEmpty( appName ) )
                    {
                        if( !string.IsNullOrEmpty( appPoolName ) )
                        {
                            // For example, appName "Shop" and pool "Pool1" give
                            // LogsPath\Shop\Pool1.log, and the Shop folder is created if it is
                            // missing.
                            path = Path.Combine( path, appName );
                            if( !Directory.Exists( path ) ) Directory.CreateDirectory( path );
                            logFileName = Path.Combine( path, appPoolName + ".log" );
                        }
                        else if( !string.IsNullOrEmpty( fileName ) )
                        {
                            path = Path.Combine( path, appName );
                            if( !Directory.Exists( path ) ) Directory.CreateDirectory( path );
                            logFileName = Path.Combine( path, fileName );
                        }
                        else
                        {
                            // With no pool and no filename, the file sits directly in LogsPath,
                            // for example Shop.log.
                            logFileName = Path.Combine( path, appName + ".log" );
                        }
                    }
                    else if( !string.IsNullOrEmpty( appPoolName ) )
                    {
                        logFileName = Path.Combine( path, appPoolName +".log" );
                    }
                    else
                    {
                        // With neither appName nor pool, a relative filename or "trace.log" is
                        // placed under LogsPath.
                        logFileName = Path.Combine( path, string.IsNullOrEmpty( fileName ) ? "trace.log" : fileName );
                    }
                }
                return logFileName;
            }
        }

        int Attempts
        {
            get
            {
                if( attempts < 1 )
                {
                    // A non-numeric value makes int.Parse throw; zero or a negative number falls
                    // back to 10, and "3" gives three tries.
                    int value = Attributes.ContainsKey( "attempts" ) ? int.Parse( Attributes[ "attempts" ] ) : 10;
                    attempts = value > 0 ? value : 10;
                }
                return attempts;
            }
        }
    }
}
