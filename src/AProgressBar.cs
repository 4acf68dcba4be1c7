namespace Selsanix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Progress bar with the Windows state colours (normal, error, paused) that can mirror its
    /// progress on the taskbar button of its container form. Both need Windows 7 or later and do
    /// nothing elsewhere.
    /// </summary>
    [ToolboxBitmap(typeof(ProgressBar))]
    public class AProgressBar : ProgressBar
    {
        private const int PBM_SETSTATE = 0x0410;

        private ContainerControl containerControl;
        private ProgressBarState state;
        private bool showInTaskbar;
        private ITaskbarList3 taskbar;

        public AProgressBar()
        {
            state = ProgressBarState.Normal;
        }

        /// <summary>
        /// The form whose taskbar button shows the progress.
        /// </summary>
        [DefaultValue(null)]
        [Description("The form whose taskbar button shows the progress.")]
        public ContainerControl ContainerControl
        {
            get { return containerControl; }
            set { containerControl = value; }
        }

        /// <summary>
        /// Colour state of the bar.
        /// </summary>
        [DefaultValue(ProgressBarState.Normal)]
        public ProgressBarState State
        {
            get { return state; }
            set
            {
                state = value;
                if (IsWindows7 && IsHandleCreated)
                    WinApi.SendMessage(Handle, PBM_SETSTATE, (int)state, 0);
                UpdateTaskbar();
            }
        }

        /// <summary>
        /// Mirror the progress on the taskbar button of ContainerControl.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowInTaskbar
        {
            get { return showInTaskbar; }
            set
            {
                showInTaskbar = value;
                UpdateTaskbar();
            }
        }

        public new int Value
        {
            get { return base.Value; }
            set
            {
                base.Value = value;
                UpdateTaskbar();
            }
        }

        public new ProgressBarStyle Style
        {
            get { return base.Style; }
            set
            {
                base.Style = value;
                UpdateTaskbar();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (IsWindows7 && state != ProgressBarState.Normal)
                WinApi.SendMessage(Handle, PBM_SETSTATE, (int)state, 0);
        }

        private static bool IsWindows7
        {
            get
            {
                Version v = Environment.OSVersion.Version;
                return Environment.OSVersion.Platform == PlatformID.Win32NT && (v.Major > 6 || (v.Major == 6 && v.Minor >= 1));
            }
        }

        private void UpdateTaskbar()
        {
            if (!IsWindows7 || containerControl == null || !containerControl.IsHandleCreated)
                return;
            if (taskbar == null)
            {
                taskbar = (ITaskbarList3)new TaskbarList();
                taskbar.HrInit();
            }
            IntPtr hwnd = containerControl.Handle;
            if (!showInTaskbar)
            {
                taskbar.SetProgressState(hwnd, ThumbnailProgressState.NoProgress);
                return;
            }
            if (base.Style == ProgressBarStyle.Marquee)
            {
                taskbar.SetProgressState(hwnd, ThumbnailProgressState.Indeterminate);
                return;
            }
            ThumbnailProgressState ts = ThumbnailProgressState.Normal;
            if (state == ProgressBarState.Error) ts = ThumbnailProgressState.Error;
            else if (state == ProgressBarState.Pause) ts = ThumbnailProgressState.Paused;
            taskbar.SetProgressState(hwnd, ts);
            taskbar.SetProgressValue(hwnd, (ulong)(base.Value - Minimum), (ulong)Math.Max(1, Maximum - Minimum));
        }

        /// <summary>
        /// The shell taskbar list, up to the progress methods of ITaskbarList3.
        /// </summary>
        [ComImport]
        [Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface ITaskbarList3
        {
            void HrInit();
            void AddTab(IntPtr hwnd);
            void DeleteTab(IntPtr hwnd);
            void ActivateTab(IntPtr hwnd);
            void SetActiveAlt(IntPtr hwnd);
            void MarkFullscreenWindow(IntPtr hwnd, [MarshalAs(UnmanagedType.Bool)] bool fFullscreen);
            void SetProgressValue(IntPtr hwnd, ulong ullCompleted, ulong ullTotal);
            void SetProgressState(IntPtr hwnd, ThumbnailProgressState tbpFlags);
        }

        [ComImport]
        [Guid("56fdf344-fd6d-11d0-958a-006097c9a090")]
        [ClassInterface(ClassInterfaceType.None)]
        private class TaskbarList
        {
        }
    }
}
