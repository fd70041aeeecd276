// Stand-in for the Cloud SQL proxy that frmMain starts (-instances=...=tcp:3306 -credential_file=...).
// No cloud instance can be had: MariaDB listens on 3306 on this machine itself, so there is nothing
// to forward. The stand-in stays up until it is ended, or until its parent closes its standard
// input (frmMain redirects it), as the real proxy stays up for the program's lifetime.
using System;

static class CloudSqlProxy
{
    static int Main(string[] args)
    {
        Console.Error.WriteLine("Ready for new connections (stand-in: MariaDB listens on this machine).");
        while (Console.In.ReadLine() != null) { }
        return 0;
    }
}
