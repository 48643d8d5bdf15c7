using System.Windows.Media;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
	/// <summary>
	/// Base class for Ribbon items that supports images.
	/// </summary>
	public abstract class ItemImageBase : ItemBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ItemImageBase"/> class.
		/// </summary>
		/// <param name="smallImage">A small image to display with the Ribbon item.</param>
		/// <param name="largeImage">A large image to display with the Ribbon item.</param>
		protected ItemImageBase(ImageSource smallImage = null, ImageSource largeImage = null)
		{
			// Either image may be null; both default to null.
			SmallImage = smallImage;
			LargeImage = largeImage;
		}

		/// <summary>
		/// The backing field for SmallImage.
		/// </summary>
		private ImageSource _smallImage;

		/// <summary>
		/// Gets a small image to display with the Ribbon item.
		/// </summary>
		public ImageSource SmallImage
		{
			get => _smallImage;
			set
			{
				if (Equals(_smallImage, value))
				{
					return;
				}

				// Set notifies, and RaisePropertyChanged notifies a second time for each change.
				Set(ref _smallImage, value);
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// The backing field for LargeImage.
		/// </summary>
		private ImageSource _largeImage;

		/// <summary>
		/// Gets a large image to display with the Ribbon item.
		/// </summary>
		public ImageSource LargeImage
		{
			get => _largeImage;
			set
			{
				if (Equals(_largeImage, value))
				{
					return;
				}

				Set(ref _largeImage, value);
				RaisePropertyChanged();
			}
		}
	}
}
