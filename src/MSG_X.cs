/*
 * Watches Windows device-change messages through this form's window procedure and turns them into
 * per-driver arrival and removal events. The constructors enumerate the matching USB devices once
 * to form a baseline. After that, each arrival, removal-complete or device-tree-change message
 * triggers a fresh enumeration, which is diffed against the baseline before becoming the new
 * baseline. Handlers run synchronously on the form's thread, in the order of each list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PriviZo.Core.DeviceDetector
{
    public partial class MSG_X : Form
    {
        /// <summary>
        /// Driver filter fetched once in the constructor and passed to every enumeration; it is
        /// never refreshed afterwards.
        /// </summary>
        private List<DriverInfo> m_driverInfos;
        public event DoDriverDetchHandler OnDriverDetch;
        public event DoDriverDetchHandler OnDriverRemove;
        /// <summary>
        /// Result of the last enumeration, used as the baseline for diffing and replaced after each
        /// handled message.
        /// </summary>
        private List<DriverInfo> m_TmpDriverLists;

        /// <summary>
        /// Set while a message is being diffed, so a nested device message arriving during a
        /// handler call is dropped rather than diffed against a baseline not yet replaced.
        /// </summary>
        private bool MsgLock = false;
        /// <summary>
        /// Set once by FormClosing and never reset, so device messages stay ignored even if the
        /// close is cancelled.
        /// </summary>
        public bool isClosing = false;

        private IContainer components = null;

        public MSG_X()
        {
            InitializeComponent();
            // Taking the baseline here means devices already present at construction never raise
            // OnDriverDetch.
            m_driverInfos = DriverHelper.GetDriverList(DetchType.DetchAll);
            m_TmpDriverLists = DriverHelper.EnumUsbDevices(m_driverInfos);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(MSG_X_FormClosing);
        }

        public MSG_X(DetchType detchType)
        {
            InitializeComponent();
            m_driverInfos = DriverHelper.GetDriverList(detchType);
            m_TmpDriverLists = DriverHelper.EnumUsbDevices(m_driverInfos);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(MSG_X_FormClosing);
        }

        DoDriverDetchHandler m_detchHandler;
        DoDriverDetchHandler m_removeHandler;

        /// <summary>
        /// From here on no event is raised.
        /// </summary>
        private void MSG_X_FormClosing(object sender, FormClosingEventArgs e)
        {
            isClosing = true;
        }

        /// <summary>
        /// On a device arrival, removal or device-tree change, rescans the bus and raises
        /// OnDriverDetch for each driver that came and OnDriverRemove for each driver that went.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Messages that fail this test skip the diff but still reach the base handler below.
            if (m.Msg == WM_DEVICECHANGE && !isClosing && !MsgLock)
            {
                int eventType = m.WParam.ToInt32();
                if (eventType == DBT_DEVICEARRIVAL || eventType == DBT_DEVICEREMOVECOMPLETE || eventType == DBT_DEVNODES_CHANGED)
                {
                    MsgLock = true;
                    try
                    {
                        // Example: baseline {A, B} and new list {B, C} raise OnDriverDetch(C) and
                        // OnDriverRemove(A), then the baseline becomes {B, C}; membership uses
                        // DriverInfo's equality.
                        List<DriverInfo> driverLists = DriverHelper.EnumUsbDevices(m_driverInfos);
                        foreach (DriverInfo driverInfo in driverLists)
                        {
                            // With no subscriber the change is still folded into the baseline, so
                            // it is never reported later.
                            if (!m_TmpDriverLists.Contains(driverInfo) && OnDriverDetch != null)
                            {
                                OnDriverDetch(driverInfo);
                            }
                        }
                        foreach (DriverInfo driverInfo in m_TmpDriverLists)
                        {
                            if (!driverLists.Contains(driverInfo) && OnDriverRemove != null)
                            {
                                OnDriverRemove(driverInfo);
                            }
                        }
                        m_TmpDriverLists = driverLists;
                    }
                    finally
                    {
                        // Runs even if a handler throws, so the guard is cleared and the exception
                        // still propagates.
                        MsgLock = false;
                    }
                }
            }
            // Runs for every message, handled or not.
            base.WndProc(ref m);
        }

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Constant variable
        /// <summary>
        /// For this message, wParam carries the DBT event code; only arrival, remove-complete and
        /// devnodes-changed are acted on.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_CONFIGCHANGECANCELED = 25;
        private const int DBT_CONFIGCHANGED = 24;
        private const int DBT_CUSTOMEVENT = 0x8006;
        private const int DBT_DEVICEQUERYREMOVE = 0x8001;
        private const int DBT_DEVICEQUERYREMOVEFAILED = 0x8002;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const int DBT_DEVICEREMOVEPENDING = 0x8003;
        private const int DBT_DEVICETYPESPECIFIC = 0x8005;
        private const int DBT_DEVNODES_CHANGED = 7;
        private const int DBT_QUERYCHANGECONFIG = 0x0017;
        private const int DBT_USERDEFINED = 0xFFFF;
        #endregion
    }
}
