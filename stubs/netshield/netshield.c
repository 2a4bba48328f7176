/* Stand-in for the vendor's native netshield library: the service only marks itself running, and
 * while it runs it reports this machine's own IPv4 address (loopback where there is no other). */
#include <arpa/inet.h>
#include <ifaddrs.h>
#include <netinet/in.h>
#include <stddef.h>
#include <string.h>

static int running;
static char address[INET_ADDRSTRLEN];

int StartNetshieldService(void)
{
    running = 1;
    return 1;
}

void StopNetshieldService(void)
{
    running = 0;
}

const char *GetRealClientIP(void)
{
    struct ifaddrs *list, *item;

    if (!running)
        return NULL;
    strcpy(address, "127.0.0.1");
    if (getifaddrs(&list) != 0)
        return address;
    for (item = list; item != NULL; item = item->ifa_next)
    {
        struct sockaddr_in *ip = (struct sockaddr_in *)item->ifa_addr;
        if (ip != NULL && ip->sin_family == AF_INET && (ntohl(ip->sin_addr.s_addr) >> 24) != 127)
        {
            inet_ntop(AF_INET, &ip->sin_addr, address, sizeof address);
            break;
        }
    }
    freeifaddrs(list);
    return address;
}
