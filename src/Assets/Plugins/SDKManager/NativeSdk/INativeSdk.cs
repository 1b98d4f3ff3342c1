namespace Assets.Plugins.SDKManager.NativeSdk
{
    /// <summary>
    /// These getters return nothing, so any result must come back through a native callback.
    /// </summary>
    public interface INativeSdk
    {
       
        /// <summary>
        /// Gets the operator.工具类用来获得当前用户所用的SIM卡提供商
        /// </summary>
         void GetOperator();
        /// <summary>
        /// Gets the device work type.工具类用来获得当前知道手机设备所用的网络类型
        /// </summary>
         void GetDeviceWorkType();
        /// <summary>
        /// Gets the os version.工具类用来获得当前设备的固件版本信息
        /// </summary>
         void GetOSVersion();
    }
}
