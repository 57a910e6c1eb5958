/*
 * Stand-in for the Windows library WININET, of which FenveDor calls only
 * InternetGetConnectedState (Startup.IsConnectedToInternet) to choose between the online and
 * the offline news page. This machine has no internet connection, so it reports none: the
 * flags say offline and the result is FALSE. Built by FenveDor.csproj into bin/libwininet.so
 * and mapped by the dllmap in FenveDor.exe.config.
 */
#define INTERNET_CONNECTION_OFFLINE 0x20

int InternetGetConnectedState(int *lpdwFlags, int dwReserved)
{
    if (lpdwFlags)
        *lpdwFlags = INTERNET_CONNECTION_OFFLINE;
    return 0;
}
