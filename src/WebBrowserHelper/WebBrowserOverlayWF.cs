/*
 * Keeps a borderless Windows Forms window holding a WebBrowser on top of a WPF element, so the
 * browser looks as if it sits inside the WPF layout. Construction builds the form, then attaches
 * at once or on the element's first Loaded. Attaching shows the form owned by the element's WPF
 * window. The element's LayoutUpdated and the window's LocationChanged then both re-run
 * Reposition. showWindow and hiddenWindow toggle visibility, and closeWindow removes the
 * subscriptions and closes the form.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace Solredex.CC.WebBrowserHelper
{
    /// <summary>
    /// 盖在 WPF 元素上的无边框 Windows Forms 窗体，内含一个填满窗体的 WebBrowser，随该元素移动和改变大小
    /// </summary>
    public class WebBrowserOverlayWF
    {
        private readonly FrameworkElement placementTarget;

        private readonly System.Windows.Forms.Form form;

        /// <summary>
        /// Stays null until Attach finds the element's window; showWindow checks it, so the form is
        /// not shown again without an owner.
        /// </summary>
        private Window owner;

        /// <summary>
        /// 窗体中的浏览器
        /// </summary>
        public System.Windows.Forms.WebBrowser WebBrowser { get; private set; }

        /// <summary>
        /// 在 placementTarget 之上创建浏览器窗体；placementTarget 尚未加载时，加载后再显示
        /// </summary>
        public WebBrowserOverlayWF(FrameworkElement placementTarget)
        {
            this.placementTarget = placementTarget;
            this.form = new System.Windows.Forms.Form();
            this.form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.form.ShowInTaskbar = false;
            // Manual placement lets the bounds set in Reposition take effect, instead of Windows
            // picking a position.
            this.form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WebBrowser = new System.Windows.Forms.WebBrowser();
            this.WebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.form.Controls.Add(this.WebBrowser);

            // A loaded element already sits in its window; before Loaded, Window.GetWindow could
            // return null.
            if (placementTarget.IsLoaded)
            {
                this.Attach();
            }
            else
            {
                placementTarget.Loaded += this.PlacementTarget_Loaded;
            }
        }

        private void PlacementTarget_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribed first because Loaded fires again whenever the element re-enters the
            // tree, which would attach twice and double the handlers.
            this.placementTarget.Loaded -= this.PlacementTarget_Loaded;
            this.Attach();
        }

        /// <summary>
        /// 以目标所在的 WPF 窗口为所有者显示窗体，并跟随目标的布局和窗口的移动
        /// </summary>
        private void Attach()
        {
            this.owner = Window.GetWindow(this.placementTarget);
            // If the element is not inside a Window, nothing is shown and showWindow stays a
            // no-op.
            if (this.owner == null)
            {
                return;
            }
            this.placementTarget.LayoutUpdated += this.Reposition;
            this.owner.LocationChanged += this.Reposition;
            // The WPF window's handle is wrapped as the Win32 owner, which keeps the form above
            // that window.
            this.form.Show(new OwnerHandle(new WindowInteropHelper(this.owner).Handle));
            // Places the form once right away, since LayoutUpdated may not fire again until the
            // layout changes.
            this.Reposition(null, EventArgs.Empty);
        }

        /// <summary>
        /// 把窗体放到目标在屏幕上的位置和大小
        /// </summary>
        private void Reposition(object sender, EventArgs e)
        {
            // After closeWindow disposes the form, or once the element has left the visual tree,
            // positioning is skipped rather than calling PointToScreen.
            if (this.form.IsDisposed || PresentationSource.FromVisual(this.placementTarget) == null)
            {
                return;
            }
            // Both corners are converted to screen pixels, so DPI scaling is applied. For example,
            // a 400×300 element at 150% scaling gives a 600×450 form.
            Point topLeft = this.placementTarget.PointToScreen(new Point(0, 0));
            Point bottomRight = this.placementTarget.PointToScreen(new Point(this.placementTarget.ActualWidth, this.placementTarget.ActualHeight));
            // The casts truncate, so a corner at 10.7 becomes 10.
            this.form.Bounds = new System.Drawing.Rectangle((int)topLeft.X, (int)topLeft.Y,
                (int)(bottomRight.X - topLeft.X), (int)(bottomRight.Y - topLeft.Y));
        }

        /// <summary>
        /// 显示浏览器窗体
        /// </summary>
        public void showWindow()
        {
            if (this.owner != null && !this.form.IsDisposed)
            {
                this.form.Show();
                this.Reposition(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 隐藏浏览器窗体
        /// </summary>
        public void hiddenWindow()
        {
            if (!this.form.IsDisposed)
            {
                this.form.Hide();
            }
        }

        /// <summary>
        /// 关闭并释放浏览器窗体；页面脚本调用中也会关闭，所以释放推迟到当前消息处理之后
        /// </summary>
        public void closeWindow()
        {
            // Also covers a close that happens before the element loads, so a later Loaded does
            // not attach a closed form.
            this.placementTarget.Loaded -= this.PlacementTarget_Loaded;
            this.placementTarget.LayoutUpdated -= this.Reposition;
            if (this.owner != null)
            {
                this.owner.LocationChanged -= this.Reposition;
            }
            // A shown form may be closing from inside page script called through window.external.
            // It is hidden at once, and Close is posted with BeginInvoke so the browser is torn
            // down after the current call returns.
            if (this.form.IsHandleCreated)
            {
                this.form.Hide();
                this.form.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.form.Close));
            }
            else
            {
                // A form that was never shown has no handle, so BeginInvoke cannot be used; the
                // form is disposed directly.
                this.form.Dispose();
            }
        }

        /// <summary>
        /// 把 WPF 窗口句柄交给 Windows Forms 作为所有者
        /// </summary>
        private class OwnerHandle : System.Windows.Forms.IWin32Window
        {
            /// <summary>
            /// Form.Show takes an IWin32Window, so the raw window handle is wrapped in one.
            /// </summary>
            public OwnerHandle(IntPtr handle)
            {
                this.Handle = handle;
            }

            public IntPtr Handle { get; private set; }
        }
    }
}
