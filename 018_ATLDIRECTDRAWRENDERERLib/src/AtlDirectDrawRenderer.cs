/*
 * Wraps a COM renderer component for .NET: IRenderer declares its methods and properties by
 * dispatch id, RendererClass binds them to the COM object, and Renderer lets code write new
 * Renderer() to create it. Subscribing to OnRender goes through IRendererEvents_Event to
 * IRendererEvents_EventProvider. On the first subscription the provider finds the container's
 * connection point. For each handler it then advises a new IRendererEvents_SinkHelper, and when
 * the component calls that helper's OnRender, the handler runs. Removing the last handler or
 * disposing unadvises the sinks and releases the connection point, so a later subscription starts
 * from scratch.
 */
namespace ATLDIRECTDRAWRENDERERLib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Handler type for OnRender: it takes no arguments and returns nothing, so a render
    /// notification carries no data.
    /// </summary>
    [ComVisible(false)]
    public delegate void IRendererEvents_OnRenderEventHandler();
    
    /// <summary>
    /// Sink object passed to the connection point's Advise; it holds one handler and its cookie.
    /// ClassInterfaceType.None exposes it to COM only through IRendererEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IRendererEvents_SinkHelper : IRendererEvents
    {
        /// <summary>
        /// Set by add_OnRender only after Advise has returned, so it can still be null when the
        /// sink is first connected.
        /// </summary>
        public IRendererEvents_OnRenderEventHandler m_OnRenderDelegate;
        
        /// <summary>
        /// Cookie returned by Advise; remove_OnRender and Dispose pass it to Unadvise to detach
        /// exactly this sink.
        /// </summary>
        public int m_dwCookie;

        internal IRendererEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnRenderDelegate = null;
        }

        /// <summary>
        /// Raises the <see cref="OnRender"/> event.
        /// </summary>
        public void OnRender()
        {
            // The null check matters because the sink is already advised before its delegate is
            // assigned.
            if (m_OnRenderDelegate != null)
                m_OnRenderDelegate();
        }
    }
    
    internal sealed partial class IRendererEvents_EventProvider : IRendererEvents_Event, IDisposable
    {
        /// <summary>
        /// Cast from the constructor argument and queried only in Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per subscription, in subscription order; null until the first add and again
        /// after the last removal or Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no subscription is active; add_OnRender uses that to decide whether to call
        /// Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the events interface named by the GUID bytes below,
        /// then starts an empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            Guid g = new Guid(new byte[]
            {
                0xE4, 0xCC, 0xE5, 0xE6, 
                0x70, 0xA0, 
                0x53, 0x4F, 
                0x88, 0x75, 
                0x09, 0x3E, 0xD2, 0xCC, 0x64, 0xB0
            });
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call advises a new sink, even for a handler already added: adding the same delegate
        /// twice gives two sinks, so it runs twice per render and needs two removals.
        /// </summary>
        public void add_OnRender(IRendererEvents_OnRenderEventHandler h)
        {
            // Locking serializes add, remove and Dispose so the helper list and the connection
            // point change together.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                IRendererEvents_SinkHelper helper = new IRendererEvents_SinkHelper();
                int cookie;
                // If Advise throws, the lines after it do not run, so the helper never enters the
                // list.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnRenderDelegate = h;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Removes only the first helper whose delegate equals h; an unknown handler, or no
        /// subscriptions at all, changes nothing.
        /// </summary>
        public void remove_OnRender(IRendererEvents_OnRenderEventHandler h)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                
                // Count is read once; the loop stops right after RemoveAt, so the shifted indices
                // and the stale count are never used.
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index = index + 1) 
                {
                    IRendererEvents_SinkHelper helper = (IRendererEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m_OnRenderDelegate != null && helper.m_OnRenderDelegate.Equals((Delegate)h))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // A count of 1 means the list held only this helper and is now empty.
                        // Example: add A, add B, remove A sees 2 and keeps the connection; remove
                        // B sees 1 and releases it, so the next add calls Init again.
                        if (count == 1) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint) ;
                            m_ConnectionPoint = null ;
                            m_aEventSinkHelpers = null ;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object lacks IConnectionPointContainer;
        /// nothing connects until the first add.
        /// </summary>
        public IRendererEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Routes += and -= on IRendererEvents_Event to add_OnRender and remove_OnRender.
        /// </summary>
        event IRendererEvents_OnRenderEventHandler IRendererEvents_Event.OnRender { add { add_OnRender(value); } remove { remove_OnRender(value); } }

        /// <summary>
        /// Unadvises every remaining sink by its cookie, then releases the connection point. A
        /// second call does nothing, because m_ConnectionPoint is then null; a later add_OnRender
        /// calls Init again.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IRendererEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Dual interface whose members are matched by DispId. Textures are named by int numbers, such
    /// as those CreateUserTexture returns.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("ADF9CE16-C699-45DB-9168-FDD3F1C2ABC8")]
    public interface IRenderer
    {
        
        /// <summary>
        /// The window handle travels as a 64-bit long; bSoftware is optional and defaults to false.
        /// </summary>
        [DispId(1)]
        void Initialize(
            [In] long hWnd,
            [In] bool bSoftware = false);

        
        /// <summary>
        /// Returns the handle as a long, the same type ReleaseDC and DrawTransparentBitmap take for
        /// hDC.
        /// </summary>
        [DispId(2)]
        long GetDC(
            [In] int nTexture);

        
        [DispId(3)]
        void ReleaseDC(
            [In] int nTexture,
            [In] long hDC);

        
        [DispId(4)]
        void ClearTexture(
            [In] int nTexture);

        
        [DispId(5)]
        void Present();

        
        [DispId(6)]
        void SetColorKey(
            [In] int nTexture,
            [In] int colorRGB);

        
        /// <summary>
        /// Width and height default to 0 and bSrcImage to false; the int returned is the texture
        /// number the other texture methods take.
        /// </summary>
        [DispId(7)]
        int CreateUserTexture(
            [In] int nWidth = 0,
            [In] int nHeight = 0,
            [In] bool bSrcImage = false);

        
        [DispId(8)]
        int ResizeUserTexture(
            [In] int nTexture,
            [In] int nWidth,
            [In] int nHeight);

        
        [DispId(9)]
        long GetRenderer();

        [DispId(10)]
        bool ResizeRequired { get; }

        
        /// <summary>
        /// eIcon selects which eMaskIcons picture is drawn at the given rectangle on hDC.
        /// </summary>
        [DispId(11)]
        void DrawTransparentBitmap(
            [In] long hDC,
            [In] int nLeft,
            [In] int nTop,
            [In] int nWidth,
            [In] int nHeight,
            [In] int clColor,
            [In] eMaskIcons eIcon);

        [DispId(12)]
        int VideoInputWidth { get; }

        [DispId(13)]
        int VideoInputHeight { get; }

        /// <summary>
        /// Holds the seven vtable slots between VideoInputHeight and LockAllTexture, whose members
        /// are not declared here; it must not be called.
        /// </summary>
        void _VtblGap2_7();
        
        [DispId(20)]
        void LockAllTexture();

        
        [DispId(21)]
        void UnlockAllTexture();

        [DispId(22)]
        bool AllowGetDC { get; set; }
        
        [DispId(23)]
        void DestroyUserTexture(
            [In] int nTexture);
        /// <summary>
        /// Whether the video keeps its aspect ratio inside the window.
        /// </summary>
        [DispId(24)]
        bool ShowAspectRatio { get; set; }        /// <summary>The display adapter the video is drawn on.</summary>
        [DispId(25)]
        string DisplayDescription { get; }

        [DispId(26)]
        int ClientWidth { get; }

        [DispId(27)]
        int ClientHeight { get; }

        /// <summary>How many user textures (video surfaces) the renderer holds.</summary>
        [DispId(28)]
        int UserTextureCount { get; }

        /// <summary>The FourCC of the surface format the video is drawn from; 0 is YUY2.</summary>
        [DispId(29)]
        int RawRenderFormat { get; }
    }
    
    /// <summary>
    /// Events interface the component calls back through; each advised IRendererEvents_SinkHelper
    /// receives OnRender.
    /// </summary>
    [ComImport]
    [Guid("E6E5CCE4-A070-4F53-8875-093ED2CC64B0")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IRendererEvents
    {        
        void OnRender();
    }

    /// <summary>
    /// ComEventInterface makes the runtime create IRendererEvents_EventProvider, with the COM
    /// object as its container, when code subscribes to OnRender.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(IRendererEvents), typeof(IRendererEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IRendererEvents_Event
    {
        event IRendererEvents_OnRenderEventHandler OnRender;
    }

    /// <summary>
    /// Shares IRenderer's GUID; CoClass lets new Renderer() create a RendererClass, so the result
    /// has both the renderer members and the OnRender event.
    /// </summary>
    [ComImport]
    [Guid("ADF9CE16-C699-45DB-9168-FDD3F1C2ABC8")]
    [CoClass(typeof(RendererClass))]
    public interface Renderer : IRenderer, IRendererEvents_Event
    {
    }

    /// <summary>
    /// Its GUID is the class id used to create the COM object, and the runtime binds its extern
    /// members to that object. ComSourceInterfaces names IRendererEvents as the events interface in
    /// a null-terminated list.
    /// </summary>
    [ComImport]
    [Guid("F149524F-7622-4D63-BC0C-2CAC7A3C34DF")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("ATLDIRECTDRAWRENDERERLib.IRendererEvents\0\0")]
    public class RendererClass : IRenderer, Renderer, IRendererEvents_Event
    {
        
        [DispId(1)]
        public virtual extern void Initialize(
            [In] long hWnd,
            [In] bool bSoftware = false);

        
        [DispId(2)]
        public virtual extern long GetDC(
            [In] int nTexture);

        
        [DispId(3)]
        public virtual extern void ReleaseDC(
            [In] int nTexture,
            [In] long hDC);

        
        [DispId(4)]
        public virtual extern void ClearTexture(
            [In] int nTexture);

        
        [DispId(5)]
        public virtual extern void Present();

        
        [DispId(6)]
        public virtual extern void SetColorKey(
            [In] int nTexture,
            [In] int colorRGB);

        
        [DispId(7)]
        public virtual extern int CreateUserTexture(
            [In] int nWidth = 0,
            [In] int nHeight = 0,
            [In] bool bSrcImage = false);

        
        [DispId(8)]
        public virtual extern int ResizeUserTexture(
            [In] int nTexture,
            [In] int nWidth,
            [In] int nHeight);

        
        [DispId(9)]
        public virtual extern long GetRenderer();

        [DispId(10)]
        public virtual extern bool ResizeRequired { get; }

        
        [DispId(11)]
        public virtual extern void DrawTransparentBitmap(
            [In] long hDC,
            [In] int nLeft,
            [In] int nTop,
            [In] int nWidth,
            [In] int nHeight,
            [In] int clColor,
            [In] eMaskIcons eIcon);

        [DispId(12)]
        public virtual extern int VideoInputWidth { get; }

        [DispId(13)]
        public virtual extern int VideoInputHeight { get; }

        /// <summary>
        /// Implemented explicitly, so the slot keeps its place without appearing among the class's
        /// public members.
        /// </summary>
        extern void IRenderer._VtblGap2_7();
        
        [DispId(20)]
        public virtual extern void LockAllTexture();

        
        [DispId(21)]
        public virtual extern void UnlockAllTexture();

        [DispId(22)]
        public virtual extern bool AllowGetDC { get; set; }
        
        [DispId(23)]
        public virtual extern void DestroyUserTexture(
            [In] int nTexture);

        [DispId(24)]
        public virtual extern bool ShowAspectRatio { get; set; }

        [DispId(25)]
        public virtual extern string DisplayDescription { get; }

        [DispId(26)]
        public virtual extern int ClientWidth { get; }

        [DispId(27)]
        public virtual extern int ClientHeight { get; }

        [DispId(28)]
        public virtual extern int UserTextureCount { get; }

        [DispId(29)]
        public virtual extern int RawRenderFormat { get; }

        /// <summary>
        /// Subscriptions here go through the event provider named on IRendererEvents_Event.
        /// </summary>
        public virtual extern event IRendererEvents_OnRenderEventHandler OnRender;
    }
    
    /// <summary>
    /// The first twelve names take 0 to 11 implicitly. eMicOnEnabled = 12 restates the next value,
    /// so the list runs on without a gap: eSmartMaskIcon is 18 and eMoveWindowDisabled is 26.
    /// </summary>
    [Guid("6304E4FC-E1D6-4FD8-AD1A-93D8C1D94E39")]
    public enum eMaskIcons
    {
        eCameraPTZEnabled,        
        eCameraPTZDisabled,        
        eAudioTalkOnEnabled,        
        eAudioTalkOnDisabled,        
        eAudioTalkOffEnabled,        
        eAudioTalkOffDisabled,        
        eAudioTalkFlashEnabled,        
        eAudioTalkFlashDisabled,        
        eAudioTalkDisconnectedEnabled,        
        eAudioTalkDisconnectedDisabled,        
        eAudioTalkDisabledEnabled,        
        eAudioTalkDisabledDisabled,        
        eMicOnEnabled = 12,        
        eMicOnDisabled,        
        eMicOffEnabled,        
        eMicOffDisabled,        
        eMicFlashEnalbed,        
        eMicFlashDisalbed,        
        eSmartMaskIcon,        
        eMainStreamEnabled,        
        eMainStreamDisabled,        
        eSubStreamEnabled,        
        eSubStreamDisabled,        
        eReducedEnabled,        
        eReducedDisabled,        
        eMoveWindowEnabled,        
        eMoveWindowDisabled,
    }
}
