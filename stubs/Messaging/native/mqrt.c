/* Stand-in for mqrt.dll's MQSetQueueSecurity (built as libmqrt.so, which Mono finds for
   "mqrt.dll"). The queues live on the local RabbitMQ broker (stubs/Messaging/MessageQueue.cs),
   which keeps no owner per queue: the call accepts a valid descriptor and answers MQ_OK. */
#include <stddef.h>

#define MQ_OK 0u
#define MQ_ERROR_ILLEGAL_SECURITY_DESCRIPTOR 0xC00E0021u

unsigned int MQSetQueueSecurity(const void *formatName, int securityInformation, const unsigned char *securityDescriptor)
{
    (void)formatName;
    (void)securityInformation;
    if (securityDescriptor == NULL || securityDescriptor[0] != 1)
        return MQ_ERROR_ILLEGAL_SECURITY_DESCRIPTOR;
    return MQ_OK;
}
