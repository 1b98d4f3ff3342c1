// Stand-in for the Tencent anti-cheat SDK: only the data block it hands the game to send on.
using System;

public static class TssSdk
{
    public struct AntiDataInfo
    {
        public ushort anti_data_len;
        public IntPtr anti_data;
    }
}
