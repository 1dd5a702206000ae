/*
 * Wraps one DoubleData series for an OxyPlot chart. The constructor builds a right-side axis, a
 * line series and a rectangle annotation tied to that axis by key, plus an empty point list that
 * GetReducedPoints thins for display. Without data every plot object stays null, and the Visible
 * and SeriesColor setters only store the value.
 */
using FennoRel.FileObjects;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Series;
using System.Collections.Generic;
using System.Linq;

namespace Oscilloscope.Base
{
	public class ChannelData
	{
		public readonly DoubleData data;

		public readonly LineSeries lineSeries;
		public readonly LinearAxis lineAxis;
		public readonly RectangleAnnotation lineRect;
		public readonly List<DataPoint> linePoints;

		public string Name { get; set; }
		public string Units { get; set; }
		public ulong Identifier;

		public System.Action OnVisible;
		private bool _Visible = true;
		public bool Visible
		{
			get
			{
				return _Visible;
			}

			set
			{
				_Visible = value;
				// OnVisible fires only for channels with data, after the new value is stored.
				if (data == null)
					return;

				OnVisible?.Invoke();
			}
		}

		private System.Drawing.Color _SeriesColor;
		public System.Drawing.Color SeriesColor
		{
			get => _SeriesColor;
			set
			{
				_SeriesColor = value;
				if (data == null)
					return;

				lineSeries.Color = OxyColor.FromArgb(_SeriesColor.A, _SeriesColor.R, _SeriesColor.G, _SeriesColor.B);
			}
		}

		private bool _ShowPoints = true;
		public bool ShowPoints
		{
			get => _ShowPoints;
			set
			{
				_ShowPoints = value;
				// While the channel is hidden the marker type is only stored; the Visible setter
				// does not reapply it.
				if (_Visible && lineSeries != null)
				{
					lineSeries.MarkerType = value ? MarkerType.Circle : MarkerType.None;
				}
			}
		}

		public ChannelData(DoubleData data = null)
		{
			this.data = data;

			if(data != null)
			{

				Identifier = data.identifier;
				Name = data.ChannelName;
				Units = data.ChannelUnits;


				// The series and the annotation find this axis through YAxisKey, so the key
				// derived from Name links all three.
				lineAxis = new LinearAxis
				{
					Key = Name + "_axis",
					Position = AxisPosition.Right,
					Title = Name,
					AxisTitleDistance = 5,
					IsPanEnabled = true,
					IsZoomEnabled = true,
					AxislineStyle = LineStyle.Solid,
					AxislineColor = OxyColors.Black,
					AxislineThickness = 1,
					TitleFontWeight = OxyPlot.FontWeights.Normal,
				};
				lineSeries = new LineSeries()
				{
					LineStyle = LineStyle.Solid,
					StrokeThickness = 1,
					MarkerSize = 2,
					MarkerType = MarkerType.None,
					YAxisKey = lineAxis.Key,
				};

				lineRect = new RectangleAnnotation()
				{
					ClipByXAxis = true,
					ClipByYAxis = true,
					Layer = AnnotationLayer.BelowAxes,
					YAxisKey = lineAxis.Key,
				};

				linePoints = new List<DataPoint>();
			}
		}

		/// <summary>
		/// Gets the reduced points interval
		/// </summary>
		/// <param name="time1"></param>
		/// <param name="time2"></param>
		/// <param name="pixels"></param>
		/// <returns></returns>
		public List<DataPoint> GetReducedPoints(double time1, double time2, int pixels)
		{
			// Null, not an empty list, signals no points or no width; a range holding no points
			// yields an empty list.
			if ((linePoints == null) || (linePoints.Count == 0) || (pixels <= 0))
				return null;

			double TimeRange = time2 - time1;
			double TimePerPixel = TimeRange / pixels;
			// Each point in [time1, time2] lands in a pixel bucket: time1 0, time2 10 and pixels 5
			// give 2 per bucket, so X 3 goes to bucket 1 and X 10 to an extra bucket 5. A bucket
			// keeps its single point, otherwise its lowest and highest Y.
			List<DataPoint> ReducedPoints = linePoints
				.Where(p => p.X >= time1 && p.X <= time2)
				.GroupBy(r => (int)((r.X - time1) / TimePerPixel))
				.SelectMany(g => 
				{ 
					if (g.Count() == 1)
					{
						return new List<DataPoint> { g.First() };
					}


                    var orderedGroup = g.OrderBy(r => r.Y);
                    var min = orderedGroup.First();

                    var max = orderedGroup.Last();
					// Min and max come out in time order: max (2.1, 5) and min (2.5, 1) are
					// returned as max then min.
					if (min.X < max.X)
						return new List<DataPoint> { min, max };

					return new List<DataPoint> { max, min }; ;
				})
				.ToList();

			return ReducedPoints;
		}
	}
}
