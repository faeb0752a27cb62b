/*
 * Lets managed code subscribe to fourteen events of a COM source through one connection point,
 * which is looked up lazily on the container given to the constructor. Each add creates a new sink
 * helper, advises it, and records its cookie and delegate in a list that all events share. Each
 * remove unadvises the first helper holding an equal delegate. If that helper was the only one in
 * the list, remove also releases the connection point and clears both fields, so the next add
 * starts over through Init. All accessors and Dispose lock on the provider instance.
 */
namespace ATLCANNEDFEEDCLIENTLib {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///_ICannedFeedEvents_EventProvider 類別會實作所有事件，且容許客戶端將事件管理員附加至 COM 連接點物件。
    ///</summary>
    internal sealed partial class _ICannedFeedEvents_EventProvider : _ICannedFeedEvents_Event, IDisposable {
        
        // 此用來保護 COM 物件 (ConnectionPointContainer) 的參考不受 
        // 終結子的影響
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        // 此用來聯繫 _ICannedFeedEvents_Event 管理員，而事件處理常式
        // 也已與物件一起登錄，所以之後便可取消其聯繫。
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        // IConnectionPoint 物件在使用之前，不會被初始化。
        // 這是為了避免跨 AppDomain 連絡問題。
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only while m_ConnectionPoint is null: on the first add, and on the first add
        /// after the last handler is removed or after Dispose. It also swaps in a fresh helper
        /// list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // The interface ID of the outgoing interface to look up. FindConnectionPoint takes it
            // by ref, so it is held in a local.
            Guid riid = new Guid(
                0x4530ADD0, 0xDF78, 0x4F63, 0xA6, 0x35, 0x17, 0x50, 0x31, 0x96, 0x42, 0x30);
            // The ComTypes signature returns void, so a failing HRESULT surfaces as an exception.
            // The add that called Init then fails before any sink is advised, leaving both fields
            // null.
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pConnectionPoint);
            // The connection point is stored before the list is created. Both are set inside the
            // caller's lock, so no other accessor sees one without the other.
            m_ConnectionPoint = pConnectionPoint;
            // The list is created only here, so a new connection point always starts with an empty
            // list and no cookies from an earlier one.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///連線點管理員。 此函式會在 _ICannedFeedEvents 來源中新增事件處理常式。
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public event _ICannedFeedEvents_FrameStatusEventHandler FrameStatus {
            add {
                // The lock makes the lazy Init, the Advise and the list append one step. Two
                // threads adding at once therefore cannot both run Init or append to a list that
                // is being replaced.
                lock (this) {
                	if (null == m_ConnectionPoint) {
                		this.Init();
                	}
                	// Each add gets its own helper and cookie, even when the same delegate is
                	// added twice. Only this event's delegate field is set on the helper.
                	_ICannedFeedEvents_SinkHelper tmpSinkHelper = new _ICannedFeedEvents_SinkHelper();
                	int pdwCookie = 0;
                	// Advise registers the helper with the COM source and returns the cookie that
                	// remove later passes to Unadvise. If Advise throws, the helper is never added
                	// to the list.
                	m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
                	tmpSinkHelper.m_dwCookie  = pdwCookie;
                	tmpSinkHelper.m_FrameStatusDelegate = value;
                	// Subscriptions are tracked by this list rather than by a multicast delegate.
                	// Remove uses the list's total count, across all events, to decide when to
                	// release the connection point.
                	m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                 lock (this) {
                	// A null list means no handler has been added since construction, since the
                	// last release or since Dispose, so there is nothing to unadvise.
                	if (null == m_aEventSinkHelpers) {
                		return;
                	}
                	// The count covers helpers for every event, not just FrameStatus, because all
                	// events share one list.
                	int nCount = m_aEventSinkHelpers.Count;
                	
                	// Only the first matching helper is removed, so a handler added twice needs
                	// two removes. Delegate.Equals compares target and method, so a new delegate
                	// for the same method and target still matches. A handler that was never added
                	// leaves the loop with no change.
                	for (int tmpInx = 0; tmpInx < nCount; tmpInx++) {
                		_ICannedFeedEvents_SinkHelper m_EventSinkHelper = (_ICannedFeedEvents_SinkHelper)m_aEventSinkHelpers[tmpInx];
                		if (m_EventSinkHelper.m_FrameStatusDelegate != null &&
                			m_EventSinkHelper.m_FrameStatusDelegate.Equals(value)) {
                			// The helper leaves the list before Unadvise. The stale nCount is
                			// never used to index past the end, because every path after this
                			// RemoveAt breaks.
                			m_aEventSinkHelpers.RemoveAt(tmpInx);
                			m_ConnectionPoint.Unadvise(m_EventSinkHelper.m_dwCookie);
                			
                			//若無註冊連絡點, 則釋放資源
                			if (nCount > 1) {

                				// Example: with one FrameStatus and one FrameError handler, nCount
                				// is 2. Removing either one stops here, and the connection point
                				// stays for the other.
                				break;
                			}
                			
                			// Reached only when nCount was 1, meaning this helper was the last in
                			// the list. The connection point is released and both fields are
                			// cleared, so the next add calls Init and looks the connection point
                			// up again.
                			Marshal.ReleaseComObject(m_ConnectionPoint);
                			m_ConnectionPoint = null;
                			m_aEventSinkHelpers = null;
                			break;
                		}
                		
                	}	// for
                	
                }	// lock
            }
        }
        
        /// <summary>
        ///連線點管理員。 此函式會在 _ICannedFeedEvents 來源中新增事件處理常式。
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public event _ICannedFeedEvents_CueToTimestampEventHandler CueToTimestamp {
            add {
                lock (this) {
                	// Whichever event is subscribed first triggers Init. Later adds for any event
                	// reuse the connection point that Init found.
                	if (null == m_ConnectionPoint) {
                		this.Init();
                	}
                	_ICannedFeedEvents_SinkHelper tmpSinkHelper = new _ICannedFeedEvents_SinkHelper();
                	int pdwCookie = 0;
                	// This cookie is the only key the COM side knows for the subscription. Remove
                	// finds the helper by its delegate and then hands this stored cookie to
                	// Unadvise.
                	m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
                	tmpSinkHelper.m_dwCookie  = pdwCookie;
                	tmpSinkHelper.m_CueToTimestampDelegate = value;
                	m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                 lock (this) {
                	// Removing a CueToTimestamp handler that was never added returns here if the
                	// list is null. Otherwise the loop finds no match while other events still
                	// hold helpers.
                	if (null == m_aEventSinkHelpers) {
                		return;
                	}
                	int nCount = m_aEventSinkHelpers.Count;
                	
                	for (int tmpInx = 0; tmpInx < nCount; tmpInx++) {
                		_ICannedFeedEvents_SinkHelper m_EventSinkHelper = (_ICannedFeedEvents_SinkHelper)m_aEventSinkHelpers[tmpInx];
                		// The null check skips helpers that have no CueToTimestamp delegate, such
                		// as those added for other events, before Equals is called.
                		if (m_EventSinkHelper.m_CueToTimestampDelegate != null &&
                			m_EventSinkHelper.m_CueToTimestampDelegate.Equals(value)) {
                			m_aEventSinkHelpers.RemoveAt(tmpInx);
                			m_ConnectionPoint.Unadvise(m_EventSinkHelper.m_dwCookie);
                			
                			//若無註冊連絡點, 則釋放資源
                			if (nCount > 1) {

                				break;
                			}
                			
                			Marshal.ReleaseComObject(m_ConnectionPoint);
                			m_ConnectionPoint = null;
                			m_aEventSinkHelpers = null;
                			// Both fields are cleared only after the release, so any accessor that
                			// takes the lock next sees null for both.
                			break;
                		}
                		
                	}	// for
                	
                }	// lock
            }
        }
        
        /// <summary>
        ///連線點管理員。 此函式會在 _ICannedFeedEvents 來源中新增事件處理常式。
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public event _ICannedFeedEvents_FrameErrorEventHandler FrameError {
            add {
                lock (this) {
                	// The test for a fresh start here is the connection point, while remove tests
                	// the list. Both are set and cleared together under the lock, so the two tests
                	// agree.
                	if (null == m_ConnectionPoint) {
                		this.Init();
                	}
                	_ICannedFeedEvents_SinkHelper tmpSinkHelper = new _ICannedFeedEvents_SinkHelper();
                	int pdwCookie = 0;
                	// Example: adding the same FrameError handler twice advises two helpers. The
                	// list then holds two entries with two different cookies.
                	m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
                	tmpSinkHelper.m_dwCookie  = pdwCookie;
                	tmpSinkHelper.m_FrameErrorDelegate = value;
                	m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                 lock (this) {
                	if (null == m_aEventSinkHelpers) {
                		return;
                	}
                	int nCount = m_aEventSinkHelpers.Count;
                	
                	for (int tmpInx = 0; tmpInx < nCount; tmpInx++) {
                		_ICannedFeedEvents_SinkHelper m_EventSinkHelper = (_ICannedFeedEvents_SinkHelper)m_aEventSinkHelpers[tmpInx];
                		if (m_EventSinkHelper.m_FrameErrorDelegate != null &&
                			m_EventSinkHelper.m_FrameErrorDelegate.Equals(value)) {
                			m_aEventSinkHelpers.RemoveAt(tmpInx);
                			// Unadvise runs while the lock is still held, so a concurrent add
                			// cannot advise on a connection point that this remove is about to
                			// release.
                			m_ConnectionPoint.Unadvise(m_EventSinkHelper.m_dwCookie);
                			
                			//若無註冊連絡點, 則釋放資源
                			if (nCount > 1) {

                				break;
                			}
                			
                			// ReleaseComObject drops the runtime wrapper's reference to the
                			// connection point. Clearing the field afterwards makes later adds
                			// look it up again instead of reusing the released wrapper.
                			Marshal.ReleaseComObject(m_ConnectionPoint);
                			m_ConnectionPoint = null;
                			m_aEventSinkHelpers = null;
                			break;
                		}
                		
                	}	// for
                	
                }	// lock
            }
        }
        
        /// <summary>
        ///連線點管理員。 此函式會在 _ICannedFeedEvents 來源中新增事件處理常式。
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public event _ICannedFeedEvents_ExportFrameStatusEventHandler ExportFrameStatus {
            add {
                lock (this) {
                	if (null == m_ConnectionPoint) {
                		this.Init();
                	}
                	_ICannedFeedEvents_SinkHelper tmpSinkHelper = new _ICannedFeedEvents_SinkHelper();
                	int pdwCookie = 0;
                	m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
                	// The cookie and delegate are stored after Advise returns, and the helper goes
                	// into the list last. So only helpers that were successfully advised are ever
                	// tracked.
                	tmpSinkHelper.m_dwCookie  = pdwCookie;
                	tmpSinkHelper.m_ExportFrameStatusDelegate = value;
                	m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                 lock (this) {
                	if (null == m_aEventSinkHelpers) {
                		return;
                	}
                	int nCount = m_aEventSinkHelpers.Count;
                	
                	for (int tmpInx = 0; tmpInx < nCount; tmpInx++) {
                		_ICannedFeedEvents_SinkHelper m_EventSinkHelper = (_ICannedFeedEvents_SinkHelper)m_aEventSinkHelpers[tmpInx];
                		if (m_EventSinkHelper.m_ExportFrameStatusDelegate != null &&
                			m_EventSinkHelper.m_ExportFrameStatusDelegate.Equals(value)) {
                			// Example: with three helpers in the list, nCount is 3. Removing the
                			// ExportFrameStatus helper at index 1 leaves two helpers and breaks
                			// before any release.
                			m_aEventSinkHelpers.RemoveAt(tmpInx);
                			m_ConnectionPoint.Unadvise(m_EventSinkHelper.m_dwCookie);
                			
                			//若無註冊連絡點, 則釋放資源
                			if (nCount > 1) {

                				break;
                			}
                			
                			Marshal.ReleaseComObject(m_ConnectionPoint);
                			m_ConnectionPoint = null;
                			m_aEventSinkHelpers = null;
                			break;
                		}
                		
                	}	// for
                	
                }	// lock
            }
        }
        
        /// <summary>
        ///連線點管理員。 此函式會在 _ICannedFeedEvents 來源中新增事件處理常式。
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public event _ICannedFeedEvents_FeedInitializedEventHandler FeedInitialized {
            add {
                lock (this) {
                	if (null == m_ConnectionPoint) {
                		this.Init();
                	}
                	_ICannedFeedEvents_SinkHelper tmpSinkHelper = new _ICannedFeedEvents_SinkHelper();
                	int pdwCookie = 0;
                	// A FeedInitialized subscription uses the same connection point and list as
                	// every other event here. There is no separate Advise per event type.
                	m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
                	tmpSinkHelper.m_dwCookie  = pdwCookie;
                	tmpSinkHelper.m_FeedInitializedDelegate = value;
                	m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                 lock (this) {
                	if (null == m_aEventSinkHelpers) {
                		return;
                	}
                	int nCount = m_aEventSinkHelpers.Count;
                	
                	// The loop walks from index 0, so when equal delegates were added more than
                	// once, the earliest helper is removed first.
                	for (int tmpInx = 0; tmpInx < nCount; tmpInx++) {
                		_ICannedFeedEvents_SinkHelper m_EventSinkHelper = (_ICannedFeedEvents_SinkHelper)m_aEventSinkHelpers[tmpInx];
                		if (m_EventSinkHelper.m_FeedInitializedDelegate != null &&
                			m_EventSinkHelper.m_FeedInitializedDelegate.Equals(value)) {
                			m_aEventSinkHelpers.RemoveAt(tmpInx);
                			m_ConnectionPoint.Unadvise(m_EventSinkHelper.m_dwCookie);
                			
                			//若無註冊連絡點, 則釋放資源
                			if (nCount > 1) {

                				break;
                			}
                			
                			// The release depends only on the total helper count at entry, not on
                			// which event the handler belongs to. Removing the last
                			// FeedInitialized handler keeps the connection point while any other
                			// event still has one.
                			Marshal.ReleaseComObject(m_ConnectionPoint);
                			m_ConnectionPoint = null;
                			m_aEventSinkHelpers = null;
                			break;
                		}
                		
                	}	// for
                	
                }	// lock
            }
        }
        
        /// <summary>
        ///連線點管理員。 此函式會在 _ICannedFeedEvents 來源中新增事件處理常式。
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public event _ICannedFeedEvents_AllFramesCached2DiskEventHandler AllFramesCached2Disk {
            add {
                lock (this) {
                	if (null == m_ConnectionPoint) {
                		this.Init();
                	}
                	_ICannedFeedEvents_SinkHelper tmpSinkHelper = new _ICannedFeedEvents_SinkHelper();
                	int pdwCookie = 0;
                	// Each add for this event calls Advise again, so the COM source holds one
                	// advised sink per handler, not one per event.
                	m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
                	tmpSinkHelper.m_dwCookie  = pdwCookie;
                	tmpSinkHelper.m_AllFramesCached2DiskDelegate = value;
                	m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                 lock (this) {
                	if (null == m_aEventSinkHelpers) {
                		return;
                	}
                	int nCount = m_aEventSinkHelpers.Count;
                	
                	for (int tmpInx = 0; tmpInx < nCount; tmpInx++) {
                		_ICannedFeedEvents_SinkHelper m_EventSinkHelper = (_ICannedFeedEvents_SinkHelper)m_aEventSinkHelpers[tmpInx];
                		// The same delegate instance added to a different event is not found here,
                		// because only this event's field on each helper is compared.
                		if (m_EventSinkHelper.m_AllFramesCached2DiskDelegate != null &&
                			m_EventSinkHelper.m_AllFramesCached2DiskDelegate.Equals(value)) {
                			m_aEventSinkHelpers.RemoveAt(tmpInx);
                			m_ConnectionPoint.Unadvise(m_EventSinkHelper.m_dwCookie);
                			
                			//若無註冊連絡點, 則釋放資源
                			if (nCount > 1) {

                				break;
                			}
                			
                			// After this release, a remove for any event returns early at the
                			// null-list check until an add runs Init again.
                			Marshal.ReleaseComObject(m_ConnectionPoint);
                			m_ConnectionPoint = null;
                			m_aEventSinkHelpers = null;
                			break;
                		}
                		
                	}	// for
                	
                }	// lock
            }
        }
        
        /// <summary>
        ///連線點管理員。 此函式會在 _ICannedFeedEvents 來源中新增事件處理常式。
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public event _ICannedFeedEvents_ExportEndedEventHandler ExportEnded {
            add {
                lock (this) {
                	if (null == m_ConnectionPoint) {
                		this.Init();
                	}
                	_ICannedFeedEvents_SinkHelper tmpSinkHelper = new _ICannedFeedEvents_SinkHelper();
                	int pdwCookie = 0;
                	// Advise runs inside the lock. A COM source that calls back into this provider
                	// on the same thread during Advise would re-enter this lock, which the runtime
                	// allows for the thread that already holds it.
                	m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
                	tmpSinkHelper.m_dwCookie  = pdwCookie;
                	tmpSinkHelper.m_ExportEndedDelegate = value;
                	m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                 lock (this) {
                	if (null == m_aEventSinkHelpers) {
                		return;
                	}
                	int nCount = m_aEventSinkHelpers.Count;
                	
                	for (int tmpInx = 0; tmpInx < nCount; tmpInx++) {
                		_ICannedFeedEvents_SinkHelper m_EventSinkHelper = (_ICannedFeedEvents_SinkHelper)m_aEventSinkHelpers[tmpInx];
                		if (m_EventSinkHelper.m_ExportEndedDelegate != null &&
                			m_EventSinkHelper.m_ExportEndedDelegate.Equals(value)) {
                			// The lookup runs in list order, so the cost grows with the number of
                			// handlers across all events.
                			m_aEventSinkHelpers.RemoveAt(tmpInx);
                			m_ConnectionPoint.Unadvise(m_EventSinkHelper.m_dwCookie);
                			
                			//若無註冊連絡點, 則釋放資源
                			if (nCount > 1) {

                				// Breaking here keeps the shared connection point alive for the
                				// helpers still in the list.
                				break;
                			}
                			
                			Marshal.ReleaseComObject(m_ConnectionPoint);
                			m_ConnectionPoint = null;
                			m_aEventSinkHelpers = null;
                			break;
                		}
                		
                	}	// for
                	
                }	// lock
            }
        }
        
        /// <summary>
        ///連線點管理員。 此函式會在 _ICannedFeedEvents 來源中新增事件處理常式。
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public event _ICannedFeedEvents_DiskCacheFullEventHandler DiskCacheFull {
            add {
                lock (this) {
                	if (null == m_ConnectionPoint) {
                		this.Init();
                	}
                	_ICannedFeedEvents_SinkHelper tmpSinkHelper = new _ICannedFeedEvents_SinkHelper();
                	int pdwCookie = 0;
                	// As with every event here, a failed Advise leaves the list unchanged, while a
                	// connection point already found by Init stays set.
                	m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
                	tmpSinkHelper.m_dwCookie  = pdwCookie;
                	tmpSinkHelper.m_DiskCacheFullDelegate = value;
                	m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                 lock (this) {
                	if (null == m_aEventSinkHelpers) {
                		return;
                	}
                	int nCount = m_aEventSinkHelpers.Count;
                	
                	for (int tmpInx = 0; tmpInx < nCount; tmpInx++) {
                		_ICannedFeedEvents_SinkHelper m_EventSinkHelper = (_ICannedFeedEvents_SinkHelper)m_aEventSinkHelpers[tmpInx];
                		// Matching is by delegate equality only. The cookie is read from the
                		// matched helper rather than supplied by the caller.
                		if (m_EventSinkHelper.m_DiskCacheFullDelegate != null &&
                			m_EventSinkHelper.m_DiskCacheFullDelegate.Equals(value)) {
                			m_aEventSinkHelpers.RemoveAt(tmpInx);
                			m_ConnectionPoint.Unadvise(m_EventSinkHelper.m_dwCookie);
                			
                			//若無註冊連絡點, 則釋放資源
                			if (nCount > 1) {

                				break;
                			}
                			
                			// Release happens only when the list held exactly one helper at entry,
                			// which is the one just removed.
                			Marshal.ReleaseComObject(m_ConnectionPoint);
                			m_ConnectionPoint = null;
                			m_aEventSinkHelpers = null;
                			break;
                		}
                		
                	}	// for
                	
                }	// lock
            }
        }
        
        /// <summary>
        ///連線點管理員。 此函式會在 _ICannedFeedEvents 來源中新增事件處理常式。
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public event _ICannedFeedEvents_DiskCacheCachingEventHandler DiskCacheCaching {
            add {
                lock (this) {
                	// The first add of any event after the connection point was released runs Init
                	// here, which again calls FindConnectionPoint on the container.
                	if (null == m_ConnectionPoint) {
                		this.Init();
                	}
                	_ICannedFeedEvents_SinkHelper tmpSinkHelper = new _ICannedFeedEvents_SinkHelper();
                	int pdwCookie = 0;
                	m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
                	tmpSinkHelper.m_dwCookie  = pdwCookie;
                	tmpSinkHelper.m_DiskCacheCachingDelegate = value;
                	m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                 lock (this) {
                	if (null == m_aEventSinkHelpers) {
                		return;
                	}
                	int nCount = m_aEventSinkHelpers.Count;
                	
                	for (int tmpInx = 0; tmpInx < nCount; tmpInx++) {
                		_ICannedFeedEvents_SinkHelper m_EventSinkHelper = (_ICannedFeedEvents_SinkHelper)m_aEventSinkHelpers[tmpInx];
                		if (m_EventSinkHelper.m_DiskCacheCachingDelegate != null &&
                			m_EventSinkHelper.m_DiskCacheCachingDelegate.Equals(value)) {
                			m_aEventSinkHelpers.RemoveAt(tmpInx);
                			// The cookie passed here is the one Advise returned when this helper
                			// was added.
                			m_ConnectionPoint.Unadvise(m_EventSinkHelper.m_dwCookie);
                			
                			//若無註冊連絡點, 則釋放資源
                			if (nCount > 1) {

                				break;
                			}
                			
                			Marshal.ReleaseComObject(m_ConnectionPoint);
                			m_ConnectionPoint = null;
                			m_aEventSinkHelpers = null;
                			break;
                		}
                		
                	}	// for
                	
                }	// lock
            }
        }
        
        /// <summary>
        ///連線點管理員。 此函式會在 _ICannedFeedEvents 來源中新增事件處理常式。
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public event _ICannedFeedEvents_ExportProgressChangedEventHandler ExportProgressChanged {
            add {
                lock (this) {
                	if (null == m_ConnectionPoint) {
                		this.Init();
                	}
                	_ICannedFeedEvents_SinkHelper tmpSinkHelper = new _ICannedFeedEvents_SinkHelper();
                	int pdwCookie = 0;
                	// Handlers for progress events are advised the same way as the others; nothing
                	// here filters or throttles calls from the COM source.
                	m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
                	tmpSinkHelper.m_dwCookie  = pdwCookie;
                	tmpSinkHelper.m_ExportProgressChangedDelegate = value;
                	m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                 lock (this) {
                	if (null == m_aEventSinkHelpers) {
                		return;
                	}
                	int nCount = m_aEventSinkHelpers.Count;
                	
                	for (int tmpInx = 0; tmpInx < nCount; tmpInx++) {
                		_ICannedFeedEvents_SinkHelper m_EventSinkHelper = (_ICannedFeedEvents_SinkHelper)m_aEventSinkHelpers[tmpInx];
                		if (m_EventSinkHelper.m_ExportProgressChangedDelegate != null &&
                			m_EventSinkHelper.m_ExportProgressChangedDelegate.Equals(value)) {
                			m_aEventSinkHelpers.RemoveAt(tmpInx);
                			m_ConnectionPoint.Unadvise(m_EventSinkHelper.m_dwCookie);
                			
                			//若無註冊連絡點, 則釋放資源
                			if (nCount > 1) {

                				// With more than one helper at entry, the list still holds at
                				// least one helper after the RemoveAt, so the connection point
                				// must stay.
                				break;
                			}
                			
                			Marshal.ReleaseComObject(m_ConnectionPoint);
                			m_ConnectionPoint = null;
                			m_aEventSinkHelpers = null;
                			break;
                		}
                		
                	}	// for
                	
                }	// lock
            }
        }
        
        /// <summary>
        ///連線點管理員。 此函式會在 _ICannedFeedEvents 來源中新增事件處理常式。
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public event _ICannedFeedEvents_VideoRecordStatusEventHandler VideoRecordStatus {
            add {
                lock (this) {
                	if (null == m_ConnectionPoint) {
                		this.Init();
                	}
                	_ICannedFeedEvents_SinkHelper tmpSinkHelper = new _ICannedFeedEvents_SinkHelper();
                	int pdwCookie = 0;
                	// Adding a handler for this event while no other handler exists runs Init
                	// first, so this Advise goes to a newly found connection point.
                	m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
                	tmpSinkHelper.m_dwCookie  = pdwCookie;
                	tmpSinkHelper.m_VideoRecordStatusDelegate = value;
                	m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                 lock (this) {
                	if (null == m_aEventSinkHelpers) {
                		return;
                	}
                	int nCount = m_aEventSinkHelpers.Count;
                	
                	for (int tmpInx = 0; tmpInx < nCount; tmpInx++) {
                		_ICannedFeedEvents_SinkHelper m_EventSinkHelper = (_ICannedFeedEvents_SinkHelper)m_aEventSinkHelpers[tmpInx];
                		if (m_EventSinkHelper.m_VideoRecordStatusDelegate != null &&
                			m_EventSinkHelper.m_VideoRecordStatusDelegate.Equals(value)) {
                			m_aEventSinkHelpers.RemoveAt(tmpInx);
                			m_ConnectionPoint.Unadvise(m_EventSinkHelper.m_dwCookie);
                			
                			//若無註冊連絡點, 則釋放資源
                			if (nCount > 1) {

                				break;
                			}
                			
                			Marshal.ReleaseComObject(m_ConnectionPoint);
                			// Setting m_ConnectionPoint to null is what makes the next add call
                			// Init, since add tests that field, not the list.
                			m_ConnectionPoint = null;
                			m_aEventSinkHelpers = null;
                			break;
                		}
                		
                	}	// for
                	
                }	// lock
            }
        }
        
        /// <summary>
        ///連線點管理員。 此函式會在 _ICannedFeedEvents 來源中新增事件處理常式。
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public event _ICannedFeedEvents_ConnectionFailedEventHandler ConnectionFailed {
            add {
                lock (this) {
                	if (null == m_ConnectionPoint) {
                		this.Init();
                	}
                	_ICannedFeedEvents_SinkHelper tmpSinkHelper = new _ICannedFeedEvents_SinkHelper();
                	int pdwCookie = 0;
                	// The lock is held across Advise, so handlers added for different events from
                	// different threads are advised one at a time.
                	m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
                	tmpSinkHelper.m_dwCookie  = pdwCookie;
                	tmpSinkHelper.m_ConnectionFailedDelegate = value;
                	m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                 lock (this) {
                	if (null == m_aEventSinkHelpers) {
                		return;
                	}
                	int nCount = m_aEventSinkHelpers.Count;
                	
                	for (int tmpInx = 0; tmpInx < nCount; tmpInx++) {
                		_ICannedFeedEvents_SinkHelper m_EventSinkHelper = (_ICannedFeedEvents_SinkHelper)m_aEventSinkHelpers[tmpInx];
                		if (m_EventSinkHelper.m_ConnectionFailedDelegate != null &&
                			m_EventSinkHelper.m_ConnectionFailedDelegate.Equals(value)) {
                			m_aEventSinkHelpers.RemoveAt(tmpInx);
                			// If the list held helpers for other events too, only this helper's
                			// cookie is unadvised and the rest keep receiving calls.
                			m_ConnectionPoint.Unadvise(m_EventSinkHelper.m_dwCookie);
                			
                			//若無註冊連絡點, 則釋放資源
                			if (nCount > 1) {

                				break;
                			}
                			
                			Marshal.ReleaseComObject(m_ConnectionPoint);
                			m_ConnectionPoint = null;
                			m_aEventSinkHelpers = null;
                			break;
                		}
                		
                	}	// for
                	
                }	// lock
            }
        }
        
        /// <summary>
        ///連線點管理員。 此函式會在 _ICannedFeedEvents 來源中新增事件處理常式。
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public event _ICannedFeedEvents_OutputRawFrameReceivedEventHandler OutputRawFrameReceived {
            add {
                lock (this) {
                	if (null == m_ConnectionPoint) {
                		this.Init();
                	}
                	_ICannedFeedEvents_SinkHelper tmpSinkHelper = new _ICannedFeedEvents_SinkHelper();
                	int pdwCookie = 0;
                	// Each frame-output handler gets its own advised helper, so every added
                	// handler costs a separate sink on the COM source.
                	m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
                	tmpSinkHelper.m_dwCookie  = pdwCookie;
                	tmpSinkHelper.m_OutputRawFrameReceivedDelegate = value;
                	m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                 lock (this) {
                	if (null == m_aEventSinkHelpers) {
                		return;
                	}
                	int nCount = m_aEventSinkHelpers.Count;
                	
                	for (int tmpInx = 0; tmpInx < nCount; tmpInx++) {
                		_ICannedFeedEvents_SinkHelper m_EventSinkHelper = (_ICannedFeedEvents_SinkHelper)m_aEventSinkHelpers[tmpInx];
                		if (m_EventSinkHelper.m_OutputRawFrameReceivedDelegate != null &&
                			m_EventSinkHelper.m_OutputRawFrameReceivedDelegate.Equals(value)) {
                			m_aEventSinkHelpers.RemoveAt(tmpInx);
                			m_ConnectionPoint.Unadvise(m_EventSinkHelper.m_dwCookie);
                			
                			//若無註冊連絡點, 則釋放資源
                			if (nCount > 1) {

                				break;
                			}
                			
                			// Releasing here leaves the container reference untouched, so a later
                			// add can find the connection point again.
                			Marshal.ReleaseComObject(m_ConnectionPoint);
                			m_ConnectionPoint = null;
                			m_aEventSinkHelpers = null;
                			break;
                		}
                		
                	}	// for
                	
                }	// lock
            }
        }
        
        /// <summary>
        ///連線點管理員。 此函式會在 _ICannedFeedEvents 來源中新增事件處理常式。
        ///</summary>
        [System.ComponentModel.Browsable(false)]
        public event _ICannedFeedEvents_OutputDecodedFrameReceivedEventHandler OutputDecodedFrameReceived {
            add {
                lock (this) {
                	if (null == m_ConnectionPoint) {
                		this.Init();
                	}
                	_ICannedFeedEvents_SinkHelper tmpSinkHelper = new _ICannedFeedEvents_SinkHelper();
                	int pdwCookie = 0;
                	// Init runs at most once per connection-point lifetime, because its guard is
                	// this same null test under the same lock.
                	m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
                	tmpSinkHelper.m_dwCookie  = pdwCookie;
                	tmpSinkHelper.m_OutputDecodedFrameReceivedDelegate = value;
                	m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                 lock (this) {
                	if (null == m_aEventSinkHelpers) {
                		return;
                	}
                	int nCount = m_aEventSinkHelpers.Count;
                	
                	for (int tmpInx = 0; tmpInx < nCount; tmpInx++) {
                		_ICannedFeedEvents_SinkHelper m_EventSinkHelper = (_ICannedFeedEvents_SinkHelper)m_aEventSinkHelpers[tmpInx];
                		if (m_EventSinkHelper.m_OutputDecodedFrameReceivedDelegate != null &&
                			m_EventSinkHelper.m_OutputDecodedFrameReceivedDelegate.Equals(value)) {
                			m_aEventSinkHelpers.RemoveAt(tmpInx);
                			m_ConnectionPoint.Unadvise(m_EventSinkHelper.m_dwCookie);
                			
                			//若無註冊連絡點, 則釋放資源
                			if (nCount > 1) {

                				break;
                			}
                			
                			// This is the last removal path in the provider. After it, the
                			// provider is back to its constructed state apart from the stored
                			// container.
                			Marshal.ReleaseComObject(m_ConnectionPoint);
                			m_ConnectionPoint = null;
                			m_aEventSinkHelpers = null;
                			break;
                		}
                		
                	}	// for
                	
                }	// lock
            }
        }
        
        /// <summary>
        /// Only stores the container. No COM call happens until the first add, so constructing a
        /// provider does not look up or advise anything.
        /// </summary>
        public _ICannedFeedEvents_EventProvider(object container) {
            // The cast queries the object for IConnectionPointContainer and throws
            // InvalidCastException if the object does not implement it.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        #region IDisposable Members
        /// <summary>
        /// Unadvises every sink still added, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
            // Dispose takes the same lock as the accessors, so it cannot interleave with an add or
            // remove.
            lock (this) {
                // A null connection point means nothing is advised, so a second Dispose, or a
                // Dispose with no handlers, only suppresses finalization.
                if (m_ConnectionPoint != null) {
                    // The list can be iterated here because it is non-null whenever
                    // m_ConnectionPoint is set.
                    foreach (_ICannedFeedEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) {
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    // With both fields null, a later add still works: it runs Init against the
                    // container kept from the constructor.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // This call runs outside the lock and on both paths, whether or not anything was
            // unadvised.
            GC.SuppressFinalize(this);
        }        
        #endregion
    }
}
