using System;

namespace PriviZo.Core.DeviceDetector
{
    class NokiaPhoneModel
    {
        private string hardWareId;
        public string HardWareID
        {
            get { return hardWareId; }
        }

        private string phoneModel;
        public string PhoneModel
        {
            get { return phoneModel; }
        }

        private string osVersion;
        public string OSVersion
        {
            set { osVersion = value; }
        }
        
        /// <summary>
        /// 是否是S40的手机
        /// </summary>
        public bool IsS40
        {
            // Throws if osVersion is null. The match is case-sensitive, so "s40" gives false.
            get { return osVersion.StartsWith( "S40" ); }
        }
        
        public NokiaPhoneModel( string hardWareId, string phoneModel, string osVersion )
        {
            this.hardWareId = hardWareId;
            this.phoneModel = phoneModel;
            this.osVersion = osVersion;
        }
    }
}
