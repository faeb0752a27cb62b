/*
 * Binds one Monitor/Region slot to at most one dynamic feed object. AddFeed detaches the current
 * feed, stores the new one and calls its AddMuxRegion with the slot's values. RemoveFeed calls
 * RemoveMuxRegion only when the given feed equals the stored one. Dispose and the finalizer detach
 * the stored feed once.
 */
using System;
using System.Drawing;

namespace VIGILClient.VIGILCom.VigilCommon
{
	class CHikRegion : IDisposable
	{
		dynamic m_oFeed;
		bool isDisposed;

		public CHikRegion()
		{
			this.NTSC = true;
			this.AutoLink = false;
			this.Monitor = 0;
			this.Region = 0;
			this.isDisposed = false;
		}
		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!isDisposed)
			{
				RemoveFeed(m_oFeed);
				m_oFeed = null;
				isDisposed = true;
			}
		}

		~CHikRegion()
		{
			Dispose(false);
		}

		public bool AutoLink { get; set; }
		public int Monitor { get; set; }
		public int Region { get; set; }
		public bool NTSC { get; set; }

		public bool IsInStreamming(dynamic oFeed = null)
		{
			// With no argument, it reports whether any feed is attached at all.
			if (null == oFeed)
				return m_oFeed != null;
			return m_oFeed != null && m_oFeed.Equals(oFeed);
		}

		public void AddFeed(dynamic oFeed)
		{
			RemoveFeed(m_oFeed);
			m_oFeed = oFeed;
			// Monitor, Region and NTSC are read here, and RemoveMuxRegion later reads the current
			// Monitor and Region, so change them only while no feed is attached.
			m_oFeed.AddMuxRegion(Monitor, Region, NTSC);
		}

		public void RemoveFeed(dynamic oFeed)
		{
			if (m_oFeed != null && m_oFeed.Equals(oFeed))
			{
				m_oFeed.RemoveMuxRegion(Monitor, Region);
				m_oFeed = null;
			}
		}
	}
}
