/*
 * Delegate for a browser WindowClosing event; the handler writes Cancel back through the ref.
 */
namespace SHDocVw
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("eab22ac0-30c1-11cf-a7eb-0000c05bae0b", "SHDocVw.DWebBrowserEvents2_WindowClosingEventHandler")]
    public delegate void DWebBrowserEvents2_WindowClosingEventHandler([In] bool IsChildWindow, [In, Out] ref bool Cancel);
}
