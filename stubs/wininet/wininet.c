/*
 * Stand-in for Windows' wininet.dll on Linux, for NETDNS.CheckInternetConnection under Mono.
 * Only InternetGetConnectedState is provided. It answers from this machine's real network state:
 * connected when the kernel's routing table holds a default route on an interface that is up.
 * Built as libwininet.so next to the library (Mono maps "wininet.dll" to it).
 */
#include <stdio.h>
#include <string.h>

#define RTF_UP 0x0001
#define INTERNET_CONNECTION_LAN 0x02

int InternetGetConnectedState(int *description, int reserved)
{
    char iface[64];
    unsigned long destination, gateway;
    unsigned int flags;
    char line[512];
    int connected = 0;
    FILE *routes = fopen("/proc/net/route", "r");
    (void)reserved;
    if (routes != NULL)
    {
        if (fgets(line, sizeof line, routes) != NULL) /* header */
        {
            while (fgets(line, sizeof line, routes) != NULL)
            {
                if (sscanf(line, "%63s %lx %lx %x", iface, &destination, &gateway, &flags) == 4
                    && destination == 0 && (flags & RTF_UP) && strcmp(iface, "lo") != 0)
                {
                    connected = 1;
                    break;
                }
            }
        }
        fclose(routes);
    }
    if (description != NULL)
        *description = connected ? INTERNET_CONNECTION_LAN : 0;
    return connected;
}
