/* Stand-in for the uDMX driver uDMX.dll: it prints what it is asked to send instead of sending it
   over USB to the device. */
#include <stdio.h>

int ChannelsSet(unsigned int count, unsigned int first, const unsigned char *data)
{
    unsigned int i;
    printf("uDMX: %u channels from %u:", count, first);
    for (i = 0; i < count; i++)
    {
        printf(" %u", data[i]);
    }
    printf("\n");
    fflush(stdout);
    return 1;
}

int Configure(void)
{
    printf("uDMX: configure\n");
    fflush(stdout);
    return 1;
}
