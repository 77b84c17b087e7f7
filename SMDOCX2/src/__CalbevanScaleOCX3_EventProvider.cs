/*
 * Connects managed ReceiveSalePacket handlers to the control's COM connection point. Each added
 * handler gets its own sink helper, advised separately, and the returned cookie is kept so removal
 * can unadvise exactly that sink. The connection point is looked up on the first add and released
 * when the last sink is removed, after which the next add looks it up again. Add and remove both
 * lock on the provider instance.
 */
namespace SMDOCX2 {
using System.Runtime.InteropServices;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;

internal sealed partial class __CalbevanScaleOCX3_EventProvider : global::System.IDisposable, __CalbevanScaleOCX3_Event
{
    
    private IConnectionPointContainer m_ConnectionPointContainer;
    
    /// <summary>
    /// Null before the first add and again after the last removal; add treats null as the signal to
    /// call Init.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;
    
    /// <summary>
    /// Holds one sink per added handler, in the order they were added. It is null before Init and
    /// after the last removal.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    
    private void Init()
    {
        global::System.Guid g = typeof(__CalbevanScaleOCX3).GUID;
        // If the container has no connection point for this interface ID, the connection point
        // stays null and the Advise call that follows fails.
        this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out this.m_ConnectionPoint);
        this.m_aEventSinkHelpers = new ArrayList();
    }
    
    public void add_ReceiveSalePacket(__CalbevanScaleOCX3_ReceiveSalePacketEventHandler h)
    {
        lock(this)
        {
            if ((this.m_ConnectionPoint == null))
            {
                this.Init();
            }
            // Every add makes a new sink, so adding the same delegate twice advises two sinks, and
            // the handler then runs twice per event.
            __CalbevanScaleOCX3_SinkHelper sinkHelper = new __CalbevanScaleOCX3_SinkHelper();
            int cookie;
            this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
            // The cookie is the only handle that Unadvise accepts for this sink.
            sinkHelper.m_dwCookie = cookie;
            sinkHelper.m_ReceiveSalePacketDelegate = h;
            this.m_aEventSinkHelpers.Add(sinkHelper);
        }
    }
    
    public void remove_ReceiveSalePacket(__CalbevanScaleOCX3_ReceiveSalePacketEventHandler h)
    {
        lock(this)
        {
            // A remove before any add, or after the last sink has gone, does nothing.
            if ((this.m_aEventSinkHelpers == null))
            {
                return;
            }
            int count = this.m_aEventSinkHelpers.Count;
            int i = 0;
            for (
            ; (i < count); 
            i = (i + 1))
            {
                __CalbevanScaleOCX3_SinkHelper sinkHelper = ((__CalbevanScaleOCX3_SinkHelper)(this.m_aEventSinkHelpers[i]));
                // Matches by delegate equality and removes only the first matching sink, so a
                // handler added twice needs two removals.
                if ((((sinkHelper.m_ReceiveSalePacketDelegate != null) 
                            && sinkHelper.m_ReceiveSalePacketDelegate.Equals(h)) 
                            == true))
                {
                    this.m_aEventSinkHelpers.RemoveAt(i);
                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // count was read before RemoveAt, so 1 here means the list is now empty. Both
                    // fields are reset so the next add runs Init again.
                    if ((count == 1))
                    {
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
    }
    
    event __CalbevanScaleOCX3_ReceiveSalePacketEventHandler __CalbevanScaleOCX3_Event.ReceiveSalePacket
    {
        add { this.add_ReceiveSalePacket(value); }
        remove { this.remove_ReceiveSalePacket(value); }
    }
    
    public __CalbevanScaleOCX3_EventProvider(object container)
    {
        this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
    }
    
    public void Dispose()
    {
        // Runs the Finalize method on this instance through reflection, then tells the GC to skip
        // the later finalizer run.
        typeof(object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
        global::System.GC.SuppressFinalize(this);
    }
}
}
