/* Stand-in for the ISO 15693 calls of DeviceAPI.dll, built into libDeviceAPI.so. Not the reader:
 * the tag in the field is the folder 15693/ of the tester's folder ($DEVICE_DIR): 15693/uid holds
 * its UID in hex (no file: no tag), 15693/block<N> block N (4 bytes in hex; no file: 00000000) of
 * its 28 blocks (0-27). Written blocks are kept there. Replies are length-prefixed: byte 0 is the
 * count. Calls return 0 on success (init/free: 1). */
#include "device.h"

#define BLOCKS 28
#define BLOCK_SIZE 4

static int iso15693_open;

int RF_ISO15693_init(void) { iso15693_open = 1; return 1; }
int RF_ISO15693_free(void) { iso15693_open = 0; return 1; }

/* the UID of the tag in the field; 0 when there is none */
static int tag_uid(unsigned char *uid)
{
    return iso15693_open ? dev_read_hex("15693/uid", uid, 8) == 8 : 0;
}

/* the tag in the field is the one addressed */
static int addressed(const unsigned char *uid)
{
    unsigned char u[8];
    return tag_uid(u) && memcmp(u, uid, 8) == 0;
}

int RF_ISO15693_inventory(unsigned char *buf)
{
    unsigned char u[8];
    if (!tag_uid(u)) return 1;
    buf[0] = 8;
    memcpy(buf + 1, u, 8);
    return 0;
}

int RF_ISO15693_read_sm(unsigned char *uid, int block, int num, unsigned char *buf)
{
    int i;
    if (!addressed(uid) || block < 0 || num < 1 || block + num > BLOCKS) return 1;
    buf[0] = (unsigned char)(num * BLOCK_SIZE);
    for (i = 0; i < num; i++) {
        char name[64]; unsigned char *b = buf + 1 + i * BLOCK_SIZE;
        snprintf(name, sizeof name, "15693/block%d", block + i);
        memset(b, 0, BLOCK_SIZE);
        dev_read_hex(name, b, BLOCK_SIZE);
    }
    return 0;
}

int RF_ISO15693_write_sm(unsigned char *uid, int block, unsigned char *data, int len)
{
    int i;
    if (!addressed(uid) || block < 0 || len < BLOCK_SIZE || len % BLOCK_SIZE
        || block + len / BLOCK_SIZE > BLOCKS) return 1;
    for (i = 0; i < len / BLOCK_SIZE; i++) {
        char name[64], hex[2 * BLOCK_SIZE + 1];
        snprintf(name, sizeof name, "15693/block%d", block + i);
        bytes_to_hex(data + i * BLOCK_SIZE, BLOCK_SIZE, hex);
        dev_puts(name, hex);
    }
    return 0;
}
