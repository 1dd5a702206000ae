/*
 * Holds plot channels built from a DoubleDataCollection, one ChannelData per entry with a palette
 * color, and can form a filtered view that shares channel objects with a master collection. Only
 * the owning collection disposes the data and clears point lists, so disposing a view leaves the
 * master's channels intact.
 */
using FennoRel.FileObjects;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Oscilloscope.Base
{
	public class ChannelCollection : List<ChannelData>, IDisposable
	{
		private bool disposedValue;
		public readonly DoubleDataCollection DataCollection;

		public static List<string> HexPastelColors => new List<string>()
		{
			"#87CEEB", "#32CD32", "#BA55D3", "#F08080", "#4682B4", "#9ACD32", "#40E0D0", "#FF69B4",
			"#F0E68C", "#D2B48C", "#8FBC8B", "#6495ED", "#DDA0DD", "#5F9EA0", "#FFDAB9", "#FFA07A"
		};

		public static List<string> HexBrightPastelColors => new List<string>()
		{
			"#418CF0", "#FCB441", "#E0400A", "#056492", "#BFBFBF", "#1A3B69", "#FFE382", "#129CDD",
			"#CA6B4B", "#005CDB", "#F3D288", "#506381", "#F1B9A8", "#E0830A", "#7893BE"
		};

		public static implicit operator ChannelCollection(DoubleDataCollection ddc) => new ChannelCollection(ddc);

		internal bool ObjectOwner = true;

		public ChannelCollection(DoubleDataCollection ddata = null)
		{
			if (ddata != null)
			{
				DataCollection = ddata;
				foreach (DoubleData c in ddata)
				{
					// Count is the index before this Add, so colors cycle: the 17th channel (index
					// 16) takes the first of the 16 colors.
					Add(new ChannelData(c)
					{
						SeriesColor = ColorTranslator.FromHtml(HexPastelColors[Count % HexPastelColors.Count])
					});
				}
			}
		}

		public ChannelCollection(ChannelCollection MasterCollection, List<ushort> IdentifierFilter)
		{
			DataCollection = MasterCollection.DataCollection.Filtered(IdentifierFilter);
			// The channels added below stay shared with MasterCollection, so this view must not
			// clear them.
			ObjectOwner = false;
			foreach (ChannelData c in MasterCollection)
			{
				if (IdentifierFilter.Contains((ushort)c.Identifier))
					Add(c);
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing && ObjectOwner)
				{
					DataCollection?.Dispose();
					foreach (ChannelData d in this)
						d.linePoints?.Clear();
				}
				disposedValue = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
