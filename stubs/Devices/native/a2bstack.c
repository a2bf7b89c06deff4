/*
 * Stand-in for the native A2B stack library (A2BStack.dll) that the plug-in calls through
 * UnsafeNativeA2BStackMethods (A2B/src/UnsafeNativeA2BStackMethods.cs): the 12 cdecl entries,
 * plain. Starting the stack calls back the platform layer (PAL) it is handed to initialise and
 * open its memory manager, I2C port and timer, then brings up the bus the bus description
 * (bdd_t_Network) describes, only through the PAL's I2C callbacks: it soft-resets the master and
 * waits for it to run; for each slave it turns on the switch of the node above it, starts discovery
 * at the master and waits for the discovery-done interrupt (the PAL timer bounds each wait); then
 * it selects each node through the master's NODEADR and writes the registers the description marks
 * as set, and the downstream and upstream slot totals of the nodes below it. A changed description
 * handed to a2b_update_bdd is brought up again. Ticking reads the PAL timer; stopping closes and
 * shuts the PAL down. It encodes no network. Built by Devices.csproj into libA2BStack.so.
 *
 * Messages from the tool (adi_a2b_MsgFromSS, read back with adi_a2b_MsgToSS) are the requests the
 * IC sends in message format on the PC_UNIFIED processor (AD2410.GraphDownload.cs,
 * AD2410.DiscoveryStatus.cs, AD2410.ScriptRegisterAccess.cs, the target window): 1500 words, the
 * request ID, the word count, the payload. Each is carried out on the bus through the PAL and
 * answered with the paired response ID (request ID + 0x1000) in the layout its caller parses; a
 * request the stack does not know is answered with its own ID, which no caller takes for a
 * response.
 *
 * The PAL table is read in the order the plug-in fills it (AD2410.PalTimersAndStackDownload.cs,
 * Stack_PreDownload); a2b_StackPal must declare its delegate fields in this order, sequential
 * layout. bdd_Network mirrors the marshalled, sequential layout of bdd_t_Network and its element
 * types (A2B/src/NodeProperties/bdd_t_Network.cs, bdd_Types.cs): enums are 4 bytes, each has_*
 * flag is a byte followed by its 4-byte value.
 */
#include <stdint.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

#define STACK_OK 0
#define STACK_NOT_STARTED 1
#define STACK_PAL_FAILED 2
#define STACK_DISC_FAILED 3

#define MSG_BYTES 6000
#define MSG_WORDS (MSG_BYTES / 4)
#define RESPONSE_OFFSET 0x1000u

/* Request IDs (RALDAREN_A2B_PropertyConstants). */
#define MSG_GRAPH_DOWNLOAD 0x2000u
#define MSG_TARGET_PROPERTIES 0x2003u
#define MSG_DISCOVERY_STATUS 0x3000u
#define MSG_VERSION 0x300Du
#define MSG_BUS_STATUS 0x300Eu
/* Discovery status reply: 16 peripheral-link words per node, then 4 line-fault records of 7 words. */
#define LINK_WORDS 16
#define FAULT_WORDS (4 * 7)
/* Bus status reply: mode 1 reports a fault of the given type; 238, a node not found on the bus. */
#define FAULT_NODE_NOT_FOUND 238
/* Graph download: 16-bit values after the two header words; the node count, then per node its
 * ID, slave count, type (0 master), part, addresses, identity and control registers in order. */
#define GRAPH_NODE_TYPE 2
#define GRAPH_NODE_RESPCYCS 17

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

/* The graph's node limit (RALDAREN_A2B_MAX_GRAPH_NODES). */
#define MAX_GRAPH_NODES 24
#define NODE_TYPE_MASTER 1
#define NODE_TYPE_SLAVE 2
#define NODE_REGS 19

/* A register of a node: written only when has is set. */
typedef struct
{
    uint8_t has;
    uint32_t value;
} bdd_Reg;

/* bdd_Node: its type, then bdd_CtrlRegs (3), bdd_I2cI2sRegs (10) and bdd_PinIoRegs (6). */
typedef struct
{
    int32_t nodeType;
    bdd_Reg regs[NODE_REGS];
} bdd_Node;

typedef struct
{
    uint32_t date;
    uint32_t version;
    uint32_t masterAddr;
    int32_t discoveryMode;
    int32_t cfgPriority;
    int32_t cfgMethod;
    int32_t cfgErrPolicy;
    uint8_t has_has_common_SSSettings;
    uint8_t has_common_SSSettings;
    uint8_t has_bCrossTalkFixApply;
    uint8_t bCrossTalkFixApply;
    uint8_t has_discoveryStartDelay;
    uint32_t discoveryStartDelay;
    uint16_t nodes_count;
    bdd_Node nodes[MAX_GRAPH_NODES];
    uint16_t streams_count;
    uint32_t sampleRate;
} bdd_Network;

/* The register each entry of bdd_Node.regs is written to, in the same order. */
static const uint8_t nodeRegAddress[NODE_REGS] = {
    0x0A, 0x0B, 0x0C,                                     /* BCDNSLOTS, LDNSLOTS, LUPSLOTS */
    0x3F, 0x40, 0x41, 0x42, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48, /* I2CCFG .. ERRMGMT */
    0x4A, 0x4D, 0x4E, 0x50, 0x51, 0x52                    /* GPIODAT .. PINCFG */
};
#define REG_BCDNSLOTS 0
#define REG_LDNSLOTS 1
#define REG_LUPSLOTS 2
#define SLOTS_MASK 0x3F

/* Transceiver registers and bits the bring-up uses. */
#define REG_NODEADR 0x01
#define REG_VENDOR 0x02
#define REG_RESPCYCS 0x0F
#define REG_SWCTL 0x09
#define REG_DNSLOTS 0x0D
#define REG_UPSLOTS 0x0E
#define REG_CONTROL 0x12
#define REG_DISCVRY 0x13
#define REG_INTSRC 0x16
#define REG_INTTYPE 0x17
#define CONTROL_MSTR_SOFTRST 0x84
#define SWCTL_ENSW 0x01
#define INTSRC_MSTINT 0x80
#define INTTYPE_DSCDONE 0x18
#define INTTYPE_MSTR_RUNNING 0xFF
/* The line timing is not modelled: every slave is discovered with one response-cycle count. */
#define DISC_RESPCYCS 0x40
#define WAIT_MS 100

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
static bdd_Network net;

/* Takes the fields the stack uses from a marshalled description; the rest stays zero. */
static void loadBdd(bdd_Network *dst, const bdd_Network *src)
{
    int k, r;
    memset(dst, 0, sizeof *dst);
    dst->masterAddr = src->masterAddr;
    dst->nodes_count = src->nodes_count < MAX_GRAPH_NODES ? src->nodes_count : MAX_GRAPH_NODES;
    for (k = 0; k < dst->nodes_count; k++)
    {
        dst->nodes[k].nodeType = src->nodes[k].nodeType;
        for (r = 0; r < NODE_REGS; r++)
            if (src->nodes[k].regs[r].has)
                dst->nodes[k].regs[r] = (bdd_Reg){ 1, src->nodes[k].regs[r].value };
    }
}

static int writeReg(uint16_t addr, uint8_t reg, uint32_t value)
{
    uint8_t buf[2] = { reg, (uint8_t)value };
    return pal.i2cWrite((void *)i2c, addr, 2, buf) == 0;
}

static int readReg(uint16_t addr, uint8_t reg, uint8_t *value)
{
    return pal.i2cWriteRead((void *)i2c, addr, 1, &reg, 1, value) == 0;
}

/* Waits, at most WAIT_MS of PAL time, for the master to raise an interrupt of the given type. */
static int waitInterrupt(uint16_t master, uint8_t type)
{
    uint32_t start = pal.timerGetSysTime();
    uint8_t src, got;
    do
    {
        if (readReg(master, REG_INTSRC, &src) && (src & INTSRC_MSTINT) &&
            readReg(master, REG_INTTYPE, &got) && got == type)
            return 1;
    } while (pal.timerGetSysTime() - start < WAIT_MS);
    return 0;
}

/*
 * Brings up the bus of net: node 0 is the master, the slaves follow it down the line. The slaves
 * answer at the address after the master's (the PAL takes an odd address for a slave).
 */
static int discover(void)
{
    uint16_t master = (uint16_t)net.masterAddr, bus = (uint16_t)(net.masterAddr + 1);
    uint32_t dn = 0, up = 0, bc = 0;
    int slaves = 0, k, r, ok;
    if (pal.i2cWrite == NULL || pal.i2cWriteRead == NULL || pal.timerGetSysTime == NULL)
        return STACK_PAL_FAILED;
    if (net.nodes_count == 0 || net.nodes[0].nodeType != NODE_TYPE_MASTER)
        return STACK_DISC_FAILED;
    while (slaves + 1 < net.nodes_count && net.nodes[slaves + 1].nodeType == NODE_TYPE_SLAVE)
        slaves++;
    if (!writeReg(master, REG_CONTROL, CONTROL_MSTR_SOFTRST) || !waitInterrupt(master, INTTYPE_MSTR_RUNNING))
        return STACK_DISC_FAILED;
    for (k = 0; k < slaves; k++)
    {
        /* The node above the new one, the master or the last slave found, turns its switch on. */
        ok = k == 0 ? writeReg(master, REG_SWCTL, SWCTL_ENSW)
                    : writeReg(master, REG_NODEADR, k - 1) && writeReg(bus, REG_SWCTL, SWCTL_ENSW);
        if (!ok || !writeReg(master, REG_DISCVRY, DISC_RESPCYCS) || !waitInterrupt(master, INTTYPE_DSCDONE))
            return STACK_DISC_FAILED;
    }
    /* From the last node up: its registers, then the slot totals of the nodes below it. */
    for (k = slaves; k >= 0; k--)
    {
        const bdd_Reg *regs = net.nodes[k].regs;
        uint16_t addr = k == 0 ? master : bus;
        if (k > 0 && !writeReg(master, REG_NODEADR, k - 1))
            return STACK_DISC_FAILED;
        for (r = 0; r < NODE_REGS; r++)
            if (regs[r].has && !writeReg(addr, nodeRegAddress[r], regs[r].value))
                return STACK_DISC_FAILED;
        /* The master also carries the largest broadcast slot count below it. */
        if (!writeReg(addr, REG_DNSLOTS, k == 0 ? dn + bc : dn) || !writeReg(addr, REG_UPSLOTS, up))
            return STACK_DISC_FAILED;
        dn += regs[REG_LDNSLOTS].has ? regs[REG_LDNSLOTS].value & SLOTS_MASK : 0;
        up += regs[REG_LUPSLOTS].has ? regs[REG_LUPSLOTS].value & SLOTS_MASK : 0;
        if (regs[REG_BCDNSLOTS].has && (regs[REG_BCDNSLOTS].value & SLOTS_MASK) > bc)
            bc = regs[REG_BCDNSLOTS].value & SLOTS_MASK;
    }
    return STACK_OK;
}

EXPORT int a2b_stack_init(const a2b_StackPal *stackPal, void *ecb, const bdd_Network *bdd, void *appPal)
{
    void *ecbRef = NULL;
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
    if (bdd == NULL)
        return status = STACK_OK;
    loadBdd(&net, bdd);
    return status = discover();
}

EXPORT int a2b_update_bdd(const bdd_Network *bdd)
{
    bdd_Network next;
    if (!started || bdd == NULL)
        return STACK_NOT_STARTED;
    loadBdd(&next, bdd);
    if (memcmp(&next, &net, sizeof net) == 0)
        return status;
    net = next;
    return status = discover();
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

/*
 * Reads the identity (VENDOR, PRODUCT, VERSION) of node k of the description (0: the master,
 * k: slave k - 1) from the bus; false when the node does not answer.
 */
static int readIdentity(int k, uint8_t id[3])
{
    uint16_t master = (uint16_t)net.masterAddr;
    uint16_t addr = k == 0 ? master : (uint16_t)(master + 1);
    int r;
    if (!started || (k > 0 && !writeReg(master, REG_NODEADR, k - 1)))
        return 0;
    for (r = 0; r < 3; r++)
        if (!readReg(addr, REG_VENDOR + r, &id[r]))
            return 0;
    return 1;
}

/* Carries out one request into reply; returns its word count, 0 for a request it does not know. */
static uint32_t carryOut(const uint32_t *msg)
{
    uint32_t n = 2, k, found = 0;
    uint8_t id[3];
    uint16_t graph[GRAPH_NODE_RESPCYCS + 2];
    switch (msg[0])
    {
    case MSG_VERSION:
        /* Built for the tool: it runs the version the tool asks for. */
        reply[n++] = msg[2];
        return n;
    case MSG_TARGET_PROPERTIES:
        /* Discovery mode, clock source and target settings: nothing here acts on them. */
        return started ? n : 0;
    case MSG_GRAPH_DOWNLOAD:
        /* The node data; the master's response cycles, which the description lacks, go to the bus. */
        memcpy(graph, &msg[2], sizeof graph);
        if (!started || graph[0] == 0 || graph[1 + GRAPH_NODE_TYPE] != 0 ||
            !writeReg((uint16_t)net.masterAddr, REG_RESPCYCS, graph[1 + GRAPH_NODE_RESPCYCS]))
            return 0;
        return n;
    case MSG_DISCOVERY_STATUS:
        /* Per node of the description: ID, type (0 master, 1 slave), active, identity, links. */
        reply[n++] = net.nodes_count;
        for (k = 0; k < net.nodes_count; k++)
        {
            memset(id, 0, sizeof id);
            reply[n++] = k == 0 ? 0 : k - 1;
            reply[n++] = k != 0;
            reply[n++] = (uint32_t)readIdentity(k, id);
            reply[n++] = id[0];
            reply[n++] = id[1];
            reply[n++] = id[2];
            n += LINK_WORDS;
        }
        /* The stack runs no line diagnostics: no fault records. */
        return n + FAULT_WORDS;
    case MSG_BUS_STATUS:
        /* Mode, status, fault type: a fault when a node of the description no longer answers. */
        for (k = 0; k < net.nodes_count; k++)
            found += (uint32_t)readIdentity(k, id);
        reply[n++] = found < net.nodes_count;
        reply[n++] = 0;
        reply[n++] = found < net.nodes_count ? FAULT_NODE_NOT_FOUND : 0;
        return n;
    default:
        return 0;
    }
}

/* A request from the tool: 1500 words, the request ID first. */
EXPORT int adi_a2b_MsgFromSS(uint8_t *pMsg)
{
    uint32_t msg[MSG_WORDS];
    if (pMsg == NULL)
        return STACK_PAL_FAILED;
    memcpy(msg, pMsg, MSG_BYTES);
    memset(reply, 0, sizeof reply);
    reply[1] = carryOut(msg);
    reply[0] = reply[1] != 0 ? msg[0] + RESPONSE_OFFSET : msg[0];
    if (reply[1] == 0)
        reply[1] = 2;
    replyReady = 1;
    return reply[0] != msg[0] ? STACK_OK : STACK_NOT_STARTED;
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
