namespace PriviZo.Core.DeviceDetector
{
    public class DeviceConst
    {
        public const string IPHONE_DRIVER_GUID = "{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}"; // 苹果摄像头
        public const string WM_DRIVER_GUID = "{4D36E972-E325-11CE-BFC1-08002BE10318}"; // windows mobile
        public const string ANDROID_DRIVER_GUID = "{F72FE0D4-CBCB-407D-8814-9ED673D0DD6B}";//安卓设备
        public const string ANDROID_DRIVER_GUID_2 = "{3F966BD9-FA04-4EC5-991C-D326973B5128}";//安卓设备
        /// <summary>
        /// Same GUID as ANDROID_NO_ADB, so anything keyed on GUID alone cannot tell the two apart.
        /// </summary>
        public const string ANDROID_COMPOSITE_DRIVER_GUID = "{36FC9E60-C465-11CF-8056-444553540000}";//安卓设备
        /// <summary>
        /// Lower case, unlike most others here, so GUID strings must be compared ignoring case.
        /// </summary>
        public const string M8_DRIVER_GUID = "{25dbce51-6c8f-4a72-8a6d-b54c2b4fc835}";//M8
        public const string NOKIA_DRIVER_GUID = "{4F919108-4ADF-11D5-882D-00B0D02FE381}";// Nokia设备
        public const string WM_ENUMERATOR_GUID = "{eec5ad98-8080-425f-922a-dabf3de3f69a}"; // windows mobile
        public const string ANDROID_NO_ADB = "{36FC9E60-C465-11CF-8056-444553540000}";//安卓设备
        public const string WM_ENUMERATOR_5_KEY = "2&306b293b&0&ACTIVESYNCWPDDEVICE-D5CA246F-A599-1ABF-6902-46B8C68FAE8D-";
        public const string WINDOWS_MOBILE = "WINDOWS MOBILE-BASED DEVICE";
        public const string WINDOWS_MOBILE_COMPATIBLEID = @"USB\Class_EF&SubClass_01&Prot_01";
    }
}
