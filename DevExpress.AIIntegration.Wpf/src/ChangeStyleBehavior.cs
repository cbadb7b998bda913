/*
 * Offers an AI rewrite of the text in a TextEdit or RichEditControl into a chosen WritingStyle. It
 * is exposed as a public method and as a read-only command. The command takes the style as a
 * nullable parameter and can run only when a style is given and the base's CanExecute allows it.
 * BuildItem turns the behavior into a menu entry with one child per WritingStyle value. Each child
 * is bound to that same command with its value as the parameter, and the parent's enabled state
 * uses the same CanExecute check.
 */
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Localization;
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.RichEdit;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DevExpress.AIIntegration.Wpf {
	public class ChangeStyleBehavior : TextModificationBehavior {
		public static readonly DependencyProperty ChangeStyleCommandProperty;
		static readonly DependencyPropertyKey ChangeStyleCommandPropertyKey;

		static ChangeStyleBehavior() {
			DependencyPropertyRegistrator<ChangeStyleBehavior>.New()
				.RegisterReadOnly("ChangeStyleCommand", out ChangeStyleCommandPropertyKey, out ChangeStyleCommandProperty, (ICommand)null);
			// Maps each supported control type to the adapter the base uses to read and write its
			// text. No other control type is mapped here.
			RegisterBehaviorSource<TextEdit, ChangeStyleBehavior>(te => new TextEditBehaviorSource(te));
			RegisterBehaviorSource<RichEditControl, ChangeStyleBehavior>(rec => new RichEditBehaviorSource(rec));
		}

		public ChangeStyleBehavior() : base() {
			ChangeStyleCommand = CreateCommand<WritingStyle?>(ChangeStyleAsync, CanChangeStyle);
		}

		public ICommand ChangeStyleCommand {
			get { return (ICommand)GetValue(ChangeStyleCommandProperty); }
			private set { SetValue(ChangeStyleCommandPropertyKey, value); }
		}

		/// <summary>
		/// Gives the base two things: a factory that wraps the input the base supplies in a
		/// ChangeStyleRequest, and the call that sends that request with the container and
		/// cancellation token the base provides.
		/// </summary>
		public Task ChangeStyleAsync(WritingStyle writingStyle) {
			return ExecuteAsync<ChangeStyleRequest>(
				input => new ChangeStyleRequest(input, writingStyle),
				(container, request, token) => AIIntegration.ChangeStyleAsync(container, request, token)
			);
		}
		private Task ChangeStyleAsync(WritingStyle? writingStyle) {
			if(writingStyle == null)
				throw new ArgumentNullException(nameof(writingStyle));
			return ChangeStyleAsync(writingStyle.Value);
		}
		private bool CanChangeStyle(WritingStyle? writingStyle) {
			return writingStyle != null && CanExecute();
		}
		protected override ItemInfo BuildItem() {
			var item = new ItemInfo() { Caption = AIIntegrationLocalizer.GetString(AIIntegrationStringId.ChangeStyleText) };
			item.Items = Enum.GetValues(typeof(WritingStyle))
				.Cast<WritingStyle>()
				.Select(CreateItemInfo)
				.ToList();
			item.GetIsEnabled = CanExecute;
			return item;
		}
		ItemInfo CreateItemInfo(WritingStyle style) {
			return new() {
				Caption = ToDisplayText(style),
				Command = ChangeStyleCommand,
				CommandParameter = style,
			};
		}
		/// <summary>
		/// The menu caption is the raw enum member name.
		/// </summary>
		static string ToDisplayText(WritingStyle style) {
			return style.ToString();
		}
	}
}
