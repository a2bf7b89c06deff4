/*
 * Stand-in for the native A2B stack library (A2BStack.dll) that the plug-in calls through
 * UnsafeNativeA2BStackMethods (001_A2B/src/UnsafeNativeA2BStackMethods.cs): the 12 cdecl entries,
 * plain. Starting the stack calls back the platform layer (PAL) it is handed to initialise and
 * open its memory manager, I2C port and timer; ticking reads the PAL timer; stopping closes and
 * shuts them down. Messages from the tool are answered with the paired response ID (request ID +
 * 0x1000). It does no discovery and encodes no network: the plug-in's own code discovers the bus
 * through the adapters. Built by Devices.csproj into libA2BStack.so.
 *
 * The PAL table is read in the order the plug-in fills it (AD2410.37.cs, Stack_PreDownload);
 * a2b_StackPal must declare its delegate fields in this order, sequential layout.
 */
#include <stdint.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

#define STACK_OK 0
#define STACK_NOT_STARTED 1
#define STACK_PAL_FAILED 2

#define MSG_BYTES 6000
#define MSG_WORDS (MSG_BYTES / 4)
#define RESPONSE_OFFSET 0x1000u

typedef struct
{
    uint32_t (*memMgrInit)(void **ecb);
    uint32_t (*memMgrOpen)(uint8_t heap, uint32_t heapSize);
    void *(*memMgrMalloc)(void *hnd, uint32_t size);
    void (*memMgrFree)(void *hnd, void *p);
    uint32_t (*memMgrClose)(void *hnd);
    uint32_t (*memMgrShutdown)(void *ecb);
    uint32_t (*i2cInit)(void *ecb);
    uint32_t (*i2cOpen)(int32_t addrFmt, int32_t busSpeed, void *ecb);
    uint32_t (*i2cClose)(void *hnd);
    uint32_t (*i2cRead)(void *hnd, uint16_t addr, uint16_t nRead, void *rBuf);
    uint32_t (*i2cWrite)(void *hnd, uint16_t addr, uint16_t nWrite, void *wBuf);
    uint32_t (*i2cWriteRead)(void *hnd, uint16_t addr, uint16_t nWrite, void *wBuf, uint16_t nRead, void *rBuf);
    uint32_t (*i2cShutdown)(void *ecb);
    uint32_t (*timerGetSysTime)(void);
    uint32_t (*timerInit)(void *ecb);
    uint32_t (*timerShutdown)(void *ecb);
} a2b_StackPal;

static a2b_StackPal pal;
static int started;
static int status = STACK_NOT_STARTED;
static uintptr_t heap;
static uintptr_t i2c;
static uint32_t sysTime;
static int becntClearOnOverflow;
static uint32_t overrides;
static uint32_t reply[MSG_WORDS];
static int replyReady;

EXPORT int a2b_stack_init(const a2b_StackPal *stackPal, void *ecb, void *bdd, void *appPal)
{
    void *ecbRef = NULL;
    (void)bdd;
    (void)appPal;
    if (stackPal == NULL)
        return status = STACK_PAL_FAILED;
    /* The table is copied: the caller's copy lives only for this call. */
    pal = *stackPal;
    status = STACK_PAL_FAILED;
    if (pal.memMgrInit == NULL || pal.memMgrInit(&ecbRef) != 0)
        return status;
    if (pal.memMgrOpen != NULL)
        heap = pal.memMgrOpen(0, 0);
    if (pal.i2cInit == NULL || pal.i2cInit(ecb) != 0)
        return status;
    i2c = pal.i2cOpen != NULL ? pal.i2cOpen(0, 0, ecb) : 0;
    if (i2c == 0)
        return status;
    if (pal.timerInit == NULL || pal.timerInit(ecb) != 0)
        return status;
    started = 1;
    return status = STACK_OK;
}

EXPORT int a2b_update_bdd(void *bdd)
{
    return (started && bdd != NULL) ? STACK_OK : STACK_NOT_STARTED;
}

EXPORT int a2bapp_StopStack(void)
{
    if (!started)
        return STACK_NOT_STARTED;
    if (pal.i2cClose != NULL)
        pal.i2cClose((void *)i2c);
    if (pal.i2cShutdown != NULL)
        pal.i2cShutdown(NULL);
    if (pal.timerShutdown != NULL)
        pal.timerShutdown(NULL);
    if (pal.memMgrClose != NULL)
        pal.memMgrClose((void *)heap);
    if (pal.memMgrShutdown != NULL)
        pal.memMgrShutdown(NULL);
    memset(&pal, 0, sizeof pal);
    started = 0;
    i2c = heap = 0;
    status = STACK_NOT_STARTED;
    return STACK_OK;
}

EXPORT void a2bapp_manageBECOVF(int bEnableBECNTClear)
{
    becntClearOnOverflow = bEnableBECNTClear;
}

/* A request from the tool: 1500 words, the request ID first. */
EXPORT int adi_a2b_MsgFromSS(uint8_t *pMsg)
{
    if (pMsg == NULL)
        return STACK_PAL_FAILED;
    memcpy(reply, pMsg, MSG_BYTES);
    reply[0] += RESPONSE_OFFSET;
    replyReady = 1;
    return STACK_OK;
}

/* The answer to the last request, into the caller's 6000 bytes. */
EXPORT int adi_a2b_MsgToSS(uint8_t *pMsg)
{
    if (pMsg == NULL || !replyReady)
        return STACK_NOT_STARTED;
    memcpy(pMsg, reply, MSG_BYTES);
    replyReady = 0;
    return STACK_OK;
}

EXPORT int a2b_AppTick(void)
{
    if (!started)
        return STACK_NOT_STARTED;
    if (pal.timerGetSysTime != NULL)
        sysTime = pal.timerGetSysTime();
    return STACK_OK;
}

EXPORT int a2b_stack_Status(void)
{
    return status;
}

EXPORT int a2b_stack_Connection(void)
{
    return started && i2c != 0;
}

/* Encoding the network description is the real stack's work: nothing is encoded here. */
EXPORT int a2b_network_pb2_encode(void *bdd, uint8_t *encBuffer, int *encBufferLength)
{
    (void)bdd;
    (void)encBuffer;
    if (encBufferLength != NULL)
        *encBufferLength = 0;
    return 0;
}

EXPORT int a2b_network_pb2_decode(void *bdd, uint8_t *decBuffer, int decBufferLength)
{
    (void)bdd;
    (void)decBuffer;
    (void)decBufferLength;
    return 0;
}

EXPORT void a2bApp_ApplyOverride(uint32_t overrideFlags)
{
    overrides = overrideFlags;
}
