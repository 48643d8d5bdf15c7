/*
 * Wraps WPF message boxes in static helpers that choose both the dialog implementation and the
 * owner window. The Error, Warning, Info and Question shortcuts add a localized caption from
 * SoftwareTexts, an icon and buttons, then pass everything to the Show overloads that take an
 * owner. Those overloads check the owner with IsOpen and, when the check fails, drop to the
 * matching ownerless overload. Every Show overload then reads the static UseXceedMessageBox flag
 * to pick between System.Windows.MessageBox and Xceed.Wpf.Toolkit.MessageBox. Shortcuts with no
 * owner argument use Application.Current.MainWindow, so a missing or unshown main window gives an
 * ownerless box.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;

using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;
using MessageBoxResult = System.Windows.MessageBoxResult;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox
{
	public class MessageBoxEx
	{
		/// <summary>
		///     Set this to false to just forward to System.Windows.MessageBox
		/// </summary>
		public static bool UseXceedMessageBox = true;

		/// <summary>
		/// Reads Application.Current.MainWindow at call time; a null main window is passed on and
		/// ends in an ownerless box through IsOpen.
		/// </summary>
		public static MessageBoxResult ShowError(string text) => ShowError(System.Windows.Application.Current.MainWindow, text);
		public static MessageBoxResult ShowError(Exception ex) => ShowError(System.Windows.Application.Current.MainWindow, ex);
		/// <summary>
		/// Hand is the stop-sign icon, and SoftwareTexts.T_Error supplies the localized caption.
		/// </summary>
		public static MessageBoxResult ShowError(Window owner, string text) => Show(owner, text, SoftwareTexts.T_Error, MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
		public static MessageBoxResult ShowError(Window owner, string text, string caption) => Show(owner, text, caption, MessageBoxButton.OK, MessageBoxImage.Hand);
		/// <summary>
		/// Reports the innermost exception of the chain rather than the outer wrapper: the loop
		/// follows InnerException until null and keeps the last type name and message. For example,
		/// an InvalidOperationException wrapping an IOException with message "Disk full" yields
		/// IOException and "Disk full". These are substituted into the $EXCEPTION$ and $MESSAGE$
		/// placeholders of the localized template.
		/// </summary>
		public static MessageBoxResult ShowError(Window owner, Exception ex)
		{
			var applicationMessage = ex.Message;
			var applicationType = ex.GetType().Name;

			if (ex.InnerException != null)
			{
				var innerException = ex.InnerException;
				while (innerException != null)
				{
					applicationMessage = innerException.Message;
					applicationType = innerException.GetType().Name;

					innerException = innerException.InnerException;
				}
			}

			var message = SoftwareTexts.T_ExceptionMessage.Replace("$EXCEPTION$", applicationType).Replace("$MESSAGE$", applicationMessage);
			return ShowError(owner, message);
		}

		public static MessageBoxResult ShowWarning(string text) => ShowWarning(System.Windows.Application.Current.MainWindow, text);

		public static MessageBoxResult ShowInfo(string text) => ShowInfo(System.Windows.Application.Current.MainWindow, text);

		/// <summary>
		/// Passes an empty caption, and the next overload makes No the default result.
		/// </summary>
		public static MessageBoxResult ShowQuestion(string text) => ShowQuestion(text, string.Empty);

		public static MessageBoxResult ShowQuestion(string text, string caption, MessageBoxResult defaultButton = MessageBoxResult.No) => ShowQuestion(System.Windows.Application.Current.MainWindow, text, caption, defaultButton);

		public static MessageBoxResult ShowWarning(Window owner, string text) => Show(owner, text, SoftwareTexts.T_Warning, MessageBoxButton.OK, MessageBoxImage.Exclamation);

		public static MessageBoxResult ShowInfo(Window owner, string text) => Show(owner, text, SoftwareTexts.T_Information, MessageBoxButton.OK, MessageBoxImage.Asterisk);
		public static MessageBoxResult ShowInfo(Window owner, string text, string caption) => Show(owner, text, caption, MessageBoxButton.OK, MessageBoxImage.Asterisk);

		/// <summary>
		/// Defaults give a Yes/No box with the question icon and No as the default result; callers
		/// can override the image and the buttons, for instance with YesNoCancel.
		/// </summary>
		public static MessageBoxResult ShowQuestion(Window owner, string text, string caption, MessageBoxResult defaultButton = MessageBoxResult.No, MessageBoxImage image = MessageBoxImage.Question, MessageBoxButton messageBoxButton = MessageBoxButton.YesNo) => Show(owner, text, caption, messageBoxButton, image, defaultButton);

		/// <summary>
		/// Ownerless overloads: each forwards its arguments unchanged to the implementation
		/// selected by UseXceedMessageBox and returns that dialog's result.
		/// </summary>
		public static MessageBoxResult Show(string text)
		{
			if (UseXceedMessageBox == false)
			{
				return System.Windows.MessageBox.Show(text);
			}

			return Xceed.Wpf.Toolkit.MessageBox.Show(text);
		}

		public static MessageBoxResult Show(string text, string caption)
		{
			if (UseXceedMessageBox == false)
			{
				return System.Windows.MessageBox.Show(text, caption);
			}

			return Xceed.Wpf.Toolkit.MessageBox.Show(text, caption);
		}

		public static MessageBoxResult Show(string text, string caption, MessageBoxButton buttons)
		{
			if (UseXceedMessageBox == false)
			{
				return System.Windows.MessageBox.Show(text, caption, buttons);
			}

			return Xceed.Wpf.Toolkit.MessageBox.Show(text, caption, buttons);
		}

		public static MessageBoxResult Show(string text, string caption, MessageBoxButton buttons, MessageBoxImage icon)
		{
			if (UseXceedMessageBox == false)
			{
				return System.Windows.MessageBox.Show(text, caption, buttons, icon);
			}

			return Xceed.Wpf.Toolkit.MessageBox.Show(text, caption, buttons, icon);
		}

		public static MessageBoxResult Show(string text, string caption, MessageBoxButton buttons, MessageBoxImage icon, MessageBoxResult defResult)
		{
			if (UseXceedMessageBox == false)
			{
				return System.Windows.MessageBox.Show(text, caption, buttons, icon, defResult);
			}

			return Xceed.Wpf.Toolkit.MessageBox.Show(text, caption, buttons, icon, defResult);
		}

		/// <summary>
		/// Owner-taking overloads fall back to the ownerless overload of the same arity when IsOpen
		/// fails, so a null, unshown or closed window never reaches the underlying dialog as owner.
		/// </summary>
		public static MessageBoxResult Show(Window owner, string text)
		{
			if (!IsOpen(owner))
			{
				return MessageBoxEx.Show(text);
			}

			if (UseXceedMessageBox == false)
			{
				return System.Windows.MessageBox.Show(owner, text);
			}

			return Xceed.Wpf.Toolkit.MessageBox.Show(owner, text);
		}

		public static MessageBoxResult Show(Window owner, string text, string caption)
		{
			if (!IsOpen(owner))
			{
				return MessageBoxEx.Show(text, caption);
			}

			if (UseXceedMessageBox == false)
			{
				return System.Windows.MessageBox.Show(owner, text, caption);
			}

			return Xceed.Wpf.Toolkit.MessageBox.Show(owner, text, caption);
		}

		public static MessageBoxResult Show(Window owner, string text, string caption, MessageBoxButton buttons)
		{
			if (!IsOpen(owner))
			{
				return MessageBoxEx.Show(text, caption, buttons);
			}

			if (UseXceedMessageBox == false)
			{
				return System.Windows.MessageBox.Show(owner, text, caption, buttons);
			}

			return Xceed.Wpf.Toolkit.MessageBox.Show(owner, text, caption, buttons);
		}

		public static MessageBoxResult Show(Window owner, string text, string caption, MessageBoxButton buttons, MessageBoxImage icon)
		{
			if (!IsOpen(owner))
			{
				return MessageBoxEx.Show(text, caption, buttons, icon);
			}

			if (UseXceedMessageBox == false)
			{
				return System.Windows.MessageBox.Show(owner, text, caption, buttons, icon);
			}

			return Xceed.Wpf.Toolkit.MessageBox.Show(owner, text, caption, buttons, icon);
		}

		public static MessageBoxResult Show(Window owner, string text, string caption, MessageBoxButton buttons, MessageBoxImage icon, MessageBoxResult defResult)
		{
			if (!IsOpen(owner))
			{
				return MessageBoxEx.Show(text, caption, buttons, icon, defResult);
			}

			if (UseXceedMessageBox == false)
			{
				return System.Windows.MessageBox.Show(owner, text, caption, buttons, icon, defResult);
			}

			return Xceed.Wpf.Toolkit.MessageBox.Show(owner, text, caption, buttons, icon, defResult);
		}

		/// <summary>
		/// A window counts as open only when it is non-null and PresentationSource.FromVisual finds
		/// a source for it, which a WPF window has only while it is shown.
		/// </summary>
		private static bool IsOpen(Visual window)
		{
			return window != null && PresentationSource.FromVisual(window) != null;
		}
	}
}
