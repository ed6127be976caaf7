/// <summary>
/// Defines memory pool flags. AllocMask covers both allocation bits, and BlockMgmtMask equals
/// FixedSizeBlocksMode's value, 8.
/// </summary>
public enum AkMemPoolAttributes
{
    AkNoAlloc = 0,
    AkMalloc = 1,
    AkVirtualAlloc = 2,
    AkAllocMask = 3,
    AkFixedSizeBlocksMode = 8,
    AkBlockMgmtMask = 8,
}
