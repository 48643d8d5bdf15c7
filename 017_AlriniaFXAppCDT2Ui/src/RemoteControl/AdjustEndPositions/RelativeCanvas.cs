/*
 * Canvas that can place each child at a fraction of its own width and height through the attached
 * LeftRatio and TopRatio properties. Anchor points decide which point of the child lands on that
 * fraction. A child without a ratio falls back to the usual Canvas Left/Right and Top/Bottom. All
 * four attached properties are marked AffectsParentArrange, so changing one re-runs this panel's
 * arrange pass.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.AdjustEndPositions
{
	public class RelativeCanvas : Canvas
	{
		/// <summary>
		/// A null default leaves ratio positioning off, so the child falls back to Canvas.Top or
		/// Canvas.Bottom.
		/// </summary>
		public static readonly DependencyProperty TopRatioProperty = DependencyProperty.RegisterAttached(
			"TopRatio", typeof(double?), typeof(RelativeCanvas),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentArrange));

		public static double? GetTopRatio(UIElement target)
		{
			return (double?) target.GetValue(TopRatioProperty);
		}

		public static void SetTopRatio(UIElement target, double? value)
		{
			target.SetValue(TopRatioProperty, value);
		}

		public static readonly DependencyProperty LeftRatioProperty = DependencyProperty.RegisterAttached(
			"LeftRatio", typeof(double?), typeof(RelativeCanvas),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentArrange));

		public static double? GetLeftRatio(UIElement target)
		{
			return (double?)target.GetValue(LeftRatioProperty);
		}

		public static void SetLeftRatio(UIElement target, double? value)
		{
			target.SetValue(LeftRatioProperty, value);
		}

		/// <summary>
		/// Center is the default, so a child with only a ratio is centred on that point.
		/// </summary>
		public static readonly DependencyProperty HorizontalAnchorPointProperty =
			DependencyProperty.RegisterAttached("HorizontalAnchorPoint", typeof(HorizontalAnchorPoint),
				typeof(RelativeCanvas),
				new FrameworkPropertyMetadata(HorizontalAnchorPoint.Center,
					FrameworkPropertyMetadataOptions.AffectsParentArrange));

		public static HorizontalAnchorPoint GetHorizontalAnchorPoint(UIElement target)
		{
			return (HorizontalAnchorPoint) target.GetValue(HorizontalAnchorPointProperty);
		}

		public static void SetHorizontalAnchorPoint(UIElement target, HorizontalAnchorPoint value)
		{
			target.SetValue(HorizontalAnchorPointProperty, value);
		}

		public static readonly DependencyProperty VerticalAnchorPointProperty =
			DependencyProperty.RegisterAttached("VerticalAnchorPoint", typeof(VerticalAnchorPoint),
				typeof(RelativeCanvas),
				new FrameworkPropertyMetadata(VerticalAnchorPoint.Center,
					FrameworkPropertyMetadataOptions.AffectsParentArrange));

		public static VerticalAnchorPoint GetVerticalAnchorPoint(UIElement target)
		{
			return (VerticalAnchorPoint) target.GetValue(VerticalAnchorPointProperty);
		}

		public static void SetVerticalAnchorPoint(UIElement target, VerticalAnchorPoint value)
		{
			target.SetValue(VerticalAnchorPointProperty, value);
		}

		/// <summary>
		/// Every child is placed at its DesiredSize and is never stretched. The full arrangeSize is
		/// returned whatever the children occupy.
		/// </summary>
		protected override Size ArrangeOverride(Size arrangeSize)
		{
			foreach (UIElement child in InternalChildren)
			{
				if (child != null)
				{
					double x = 0.0D, y = 0.0D;
					// toprop holds the left ratio here.
					double? toprop = GetLeftRatio(child);
					if (toprop != null)
					{
						HorizontalAnchorPoint horizontalAnchor = GetHorizontalAnchorPoint(child);
						double ratioOffset = 0.0;
						if (horizontalAnchor == HorizontalAnchorPoint.Center)
							ratioOffset = child.DesiredSize.Width/2.0;
						if (horizontalAnchor == HorizontalAnchorPoint.Right)
							ratioOffset = child.DesiredSize.Width;
						// Example: width 400, ratio 0.25 and child width 40 give x = 80 for
						// Center, 60 for Right and 100 for any other anchor.
						x = arrangeSize.Width*toprop.Value - ratioOffset;
					}
					else
					{
						// Left takes priority over Right. If both are NaN, x stays 0.
						double left = GetLeft(child);
						if (!double.IsNaN(left))
						{
							x = left;
						}
						else
						{
							double right = GetRight(child);
							if (!double.IsNaN(right))
								x = arrangeSize.Width - child.DesiredSize.Width - right;
						}
					}

					double? topratio = GetTopRatio(child);
					if (topratio != null)
					{
						VerticalAnchorPoint verticalAnchor = GetVerticalAnchorPoint(child);
						double ratioOffset = 0.0;
						if (verticalAnchor == VerticalAnchorPoint.Center)
							ratioOffset = child.DesiredSize.Height/2.0;
						if (verticalAnchor == VerticalAnchorPoint.Bottom)
							ratioOffset = child.DesiredSize.Height;
						// Example: height 300, ratio 0.5 and child height 20 give y = 140 for
						// Center and 130 for Bottom.
						y = arrangeSize.Height*topratio.Value - ratioOffset;
					}
					else
					{
						double top = GetTop(child);
						if (!double.IsNaN(top))
						{
							y = top;
						}
						else
						{
							double bottom = GetBottom(child);
							if (!double.IsNaN(bottom))
								y = arrangeSize.Height - child.DesiredSize.Height - bottom;
						}
					}

					child.Arrange(new Rect(new Point(x, y), child.DesiredSize));
				}
			}

			return arrangeSize;
		}
	}
}
