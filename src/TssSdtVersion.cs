using UnityEngine;

/// <summary>
/// SDT 类的公共信息
/// </summary>
class TssSdtVersion
{
    /// <summary>
    /// Returned as it is by GetSdtVersion.
    /// </summary>
    const string cs_sdt_version = "C# SDT ver: 1.0.1";

    /// <summary>
    /// 获取SDT版本信息
    /// </summary>
    public static string GetSdtVersion()
    {
        return cs_sdt_version;
    }
}
