using System;
using System.Runtime.InteropServices;

/*
 * 服务辅助类
 */
namespace PriviZo.Core.DeviceDetector
{
    /// <summary>
    /// Wraps advapi32 service calls. Handles from OpenSCManager and OpenService must be released
    /// with CloseServiceHandle. CreateService and OpenService return IntPtr.Zero on failure.
    /// StartService, DeleteService and QueryServiceStatus return nonzero on success. DeleteService
    /// only marks the service, which goes once every open handle to it is closed.
    /// </summary>
    public class ServiceHelper
    {
        #region API定义

        /// <summary>
        /// 建立SC管理对象
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "OpenSCManager")]
        private static extern IntPtr OpenSCManager(string lpMachineName, string lpSCDB, int scParameter);

        /// <summary>
        /// 在SC管理对象下创建服务
        /// </summary>
        [DllImport("Advapi32.dll")]
        private static extern IntPtr CreateService(IntPtr SC_HANDLE, string lpSvcName, string lpDisplayName,
        int dwDesiredAccess, int dwServiceType, int dwStartType, int dwErrorControl, string lpPathName,
        string lpLoadOrderGroup, int lpdwTagId, string lpDependencies, string lpServiceStartName, string lpPassword);

        /// <summary>
        /// 关闭SC管理器
        /// </summary>
        [DllImport("advapi32.dll")]
        private static extern void CloseServiceHandle(IntPtr SCHANDLE);

        /// <summary>
        /// 启动服务
        /// </summary>
        [DllImport("advapi32.dll")]
        private static extern int StartService(IntPtr SVHANDLE, int dwNumServiceArgs, string lpServiceArgVectors);

        /// <summary>
        /// 打开服务
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern IntPtr OpenService(IntPtr SCHANDLE, string lpSvcName, uint dwNumServiceArgs);

        /// <summary>
        /// 删除服务
        /// </summary>
        [DllImport("advapi32.dll")]
        private static extern int DeleteService(IntPtr SVHANDLE);

        /// <summary>
        /// 获取服务状态
        /// </summary>
        [DllImport("advapi32.dll")]
        private static extern int QueryServiceStatus(IntPtr SVHANDLE, ref SERVICE_STATUS serviceState);

        /// <summary>
        /// 获得最后操作状态
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetLastError();




        #endregion
    }
}
