/*
 * Stand-in for the DVRi maker's mnetsdk.dll (built as libmnetsdk.so beside VideoPlayer.exe):
 * the UDP command calls PelnoVoDVR makes. A command is one datagram to the encoder's command
 * port and its reply one datagram back.
 */
#include <errno.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <netdb.h>
#include <sys/socket.h>
#include <sys/time.h>

#define MAX_REPLY 4096  /* PelnoVoDVR's reply buffer */

/* a UDP socket connected to host:port, or -1 */
static int udp_connect(const char *host, int port)
{
    struct addrinfo hints, *res;
    char service[16];
    int fd;

    memset(&hints, 0, sizeof(hints));
    hints.ai_family = AF_INET;
    hints.ai_socktype = SOCK_DGRAM;
    snprintf(service, sizeof(service), "%d", port);
    if (getaddrinfo(host, service, &hints, &res) != 0)
        return -1;
    fd = socket(res->ai_family, res->ai_socktype, res->ai_protocol);
    if (fd >= 0 && connect(fd, res->ai_addr, res->ai_addrlen) != 0) {
        close(fd);
        fd = -1;
    }
    freeaddrinfo(res);
    return fd;
}

/* handle for the encoder at host:port, 0 on failure */
int mnapi_udp_openEx(const char *host, int port)
{
    int fd = udp_connect(host, port);
    return fd < 0 ? 0 : fd;
}

int mnapi_udp_close(int handle)
{
    return handle > 0 ? close(handle) : -1;
}

/* sends command, waits timeout ms for the reply; an empty reply on timeout or error */
int mnapi_send_udpcmdEx(const char *host, int port, const char *command, int timeout, char *reply)
{
    struct timeval tv;
    int fd, n = -1;

    reply[0] = 0;
    fd = udp_connect(host, port);
    if (fd < 0)
        return -1;
    tv.tv_sec = timeout / 1000;
    tv.tv_usec = (timeout % 1000) * 1000;
    setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &tv, sizeof(tv));
    /* a signal (Mono's garbage collector sends them) may interrupt the wait: wait again */
    if (send(fd, command, strlen(command), 0) >= 0)
        do
            n = recv(fd, reply, MAX_REPLY - 1, 0);
        while (n < 0 && errno == EINTR);
    reply[n > 0 ? n : 0] = 0;
    close(fd);
    return n;
}
