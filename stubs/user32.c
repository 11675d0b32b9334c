/* Stand-in for Windows' user32.dll under Mono. */
#include <stdint.h>

unsigned RegisterWindowMessageW(const uint16_t *name)
{
    unsigned hash = 5381;
    while (*name)
        hash = hash * 33 + *name++;
    return 0xC000 + hash % 0x4000;
}
