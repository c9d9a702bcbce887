/*
 * Stand-in for libuea.so, the native library behind the virtual network adapter and the
 * routing table (RoutingNativeManager's DllImports). The real adapter can't be had here; this
 * library validates its arguments the way a device would and keeps the adapter's addresses and
 * routing rules in a plain text state file, one record a line:
 *     adapter <interface>
 *     ip <interface> <address> <netmask>
 *     route <interface> <destination> <netmask> <gateway>
 * The "adapter" lines are the installed adapters (written by whoever installs one); a call for an
 * interface not listed fails with ENODEV. The file is $LIBUEA_STATE_FILE, or /tmp/libuea-state.txt
 * when that is not set.
 * Each call returns 1 on success, or 0 with an errno value in *errorCode.
 */
#include <arpa/inet.h>
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_RECORDS 256
#define RECORD_SIZE 256

static const char *state_path(void)
{
    const char *path = getenv("LIBUEA_STATE_FILE");
    return path != NULL && path[0] != '\0' ? path : "/tmp/libuea-state.txt";
}

static int load(char records[][RECORD_SIZE])
{
    FILE *file = fopen(state_path(), "r");
    int count = 0;
    if (file == NULL)
        return 0;
    while (count < MAX_RECORDS && fgets(records[count], RECORD_SIZE, file) != NULL) {
        records[count][strcspn(records[count], "\n")] = '\0';
        if (records[count][0] != '\0')
            count++;
    }
    fclose(file);
    return count;
}

static int save(char records[][RECORD_SIZE], int count)
{
    FILE *file = fopen(state_path(), "w");
    if (file == NULL)
        return 0;
    for (int i = 0; i < count; i++)
        fprintf(file, "%s\n", records[i]);
    return fclose(file) == 0;
}

static int valid_ipv4(const char *text)
{
    struct in_addr address;
    return text != NULL && inet_pton(AF_INET, text, &address) == 1;
}

static int valid_netmask(const char *text)
{
    struct in_addr mask;
    if (text == NULL || inet_pton(AF_INET, text, &mask) != 1)
        return 0;
    unsigned int bits = ntohl(mask.s_addr);
    return (bits & (~bits >> 1)) == 0; /* contiguous ones, then zeros */
}

static int valid_interface(const char *name)
{
    return name != NULL && name[0] != '\0' && strlen(name) < 64 && strpbrk(name, " \t\n/") == NULL;
}

/* Whether the state lists the adapter as installed. */
static int installed(char records[][RECORD_SIZE], int count, const char *name)
{
    char line[RECORD_SIZE];
    snprintf(line, sizeof line, "adapter %s", name);
    for (int i = 0; i < count; i++)
        if (strcmp(records[i], line) == 0)
            return 1;
    return 0;
}

static int fail(int *errorCode, int code)
{
    if (errorCode != NULL)
        *errorCode = code;
    return 0;
}

static int succeed(int *errorCode)
{
    if (errorCode != NULL)
        *errorCode = 0;
    return 1;
}

/* Sets the adapter's IPv4 address, replacing the one it had. */
int setIpv4(const char *interfaceName, const char *address, const char *netmask, int *errorCode)
{
    char records[MAX_RECORDS][RECORD_SIZE];
    char prefix[RECORD_SIZE];
    if (!valid_interface(interfaceName) || !valid_ipv4(address) || !valid_netmask(netmask))
        return fail(errorCode, EINVAL);
    int count = load(records), kept = 0;
    if (!installed(records, count, interfaceName))
        return fail(errorCode, ENODEV);
    snprintf(prefix, sizeof prefix, "ip %s ", interfaceName);
    for (int i = 0; i < count; i++)
        if (strncmp(records[i], prefix, strlen(prefix)) != 0)
            memmove(records[kept++], records[i], RECORD_SIZE);
    if (kept == MAX_RECORDS)
        return fail(errorCode, ENOSPC);
    snprintf(records[kept++], RECORD_SIZE, "ip %s %s %s", interfaceName, address, netmask);
    if (!save(records, kept))
        return fail(errorCode, errno);
    return succeed(errorCode);
}

/* Adds a routing rule through the adapter; an existing rule for that destination is an error. */
int addRoutingRule(const char *interfaceName, const char *destination, const char *netmask, const char *gateway, int *errorCode)
{
    char records[MAX_RECORDS][RECORD_SIZE];
    char prefix[RECORD_SIZE];
    if (!valid_interface(interfaceName) || !valid_ipv4(destination) || !valid_netmask(netmask) || !valid_ipv4(gateway))
        return fail(errorCode, EINVAL);
    int count = load(records);
    if (!installed(records, count, interfaceName))
        return fail(errorCode, ENODEV);
    snprintf(prefix, sizeof prefix, "route %s %s ", interfaceName, destination);
    for (int i = 0; i < count; i++)
        if (strncmp(records[i], prefix, strlen(prefix)) == 0)
            return fail(errorCode, EEXIST);
    if (count == MAX_RECORDS)
        return fail(errorCode, ENOSPC);
    snprintf(records[count++], RECORD_SIZE, "route %s %s %s %s", interfaceName, destination, netmask, gateway);
    if (!save(records, count))
        return fail(errorCode, errno);
    return succeed(errorCode);
}

/* Deletes the routing rule for a destination; a rule that does not exist is an error. */
int deleteRoutingRule(const char *interfaceName, const char *destination, int *errorCode)
{
    char records[MAX_RECORDS][RECORD_SIZE];
    char prefix[RECORD_SIZE];
    if (!valid_interface(interfaceName) || !valid_ipv4(destination))
        return fail(errorCode, EINVAL);
    int count = load(records), kept = 0;
    if (!installed(records, count, interfaceName))
        return fail(errorCode, ENODEV);
    snprintf(prefix, sizeof prefix, "route %s %s ", interfaceName, destination);
    for (int i = 0; i < count; i++)
        if (strncmp(records[i], prefix, strlen(prefix)) != 0)
            memmove(records[kept++], records[i], RECORD_SIZE);
    if (kept == count)
        return fail(errorCode, ESRCH);
    if (!save(records, kept))
        return fail(errorCode, errno);
    return succeed(errorCode);
}
