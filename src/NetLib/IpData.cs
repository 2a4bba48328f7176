/*
 * An empty class marked Serializable, with no fields to serialize.
 */
using System;

namespace NetLib
{
    [Serializable]
    public class IpData
    {
    }
}
