/*
 * Offers an AI rewrite of text in a TextEdit or RichEditControl into a chosen ToneStyle. The
 * request goes through the base's ExecuteAsync as a ChangeToneRequest. It is reachable directly
 * through ChangeToneAsync or through the read-only ChangeToneCommand. BuildItem exposes it as a
 * menu entry whose children each carry one ToneStyle value as the command parameter.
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
	public class ChangeToneBehavior : TextModificationBehavior {
		public static readonly DependencyProperty ChangeToneCommandProperty;
		static readonly DependencyPropertyKey ChangeToneCommandPropertyKey;

		static ChangeToneBehavior() {
			DependencyPropertyRegistrator<ChangeToneBehavior>.New()
				.RegisterReadOnly("ChangeToneCommand", out ChangeToneCommandPropertyKey, out ChangeToneCommandProperty, (ICommand)null);
			RegisterBehaviorSource<TextEdit, ChangeToneBehavior>(te => new TextEditBehaviorSource(te));
			RegisterBehaviorSource<RichEditControl, ChangeToneBehavior>(rec => new RichEditBehaviorSource(rec));
		}

		public ChangeToneBehavior() : base() {
			// The command is created once per instance. A null ToneStyle parameter makes
			// CanChangeTone return false, and executing with null throws ArgumentNullException.
			ChangeToneCommand = CreateCommand<ToneStyle?>(ChangeToneAsync, CanChangeTone);
		}

		public ICommand ChangeToneCommand {
			get { return (ICommand)GetValue(ChangeToneCommandProperty); }
			private set { SetValue(ChangeToneCommandPropertyKey, value); }
		}

		public Task ChangeToneAsync(ToneStyle tone) {
			return ExecuteAsync<ChangeToneRequest>(
				input => new ChangeToneRequest(input, tone),
				(container, request, token) => AIIntegration.ChangeToneAsync(container, request, token)
			);
		}
		private Task ChangeToneAsync(ToneStyle? toneStyle) {
			if(toneStyle == null)
				throw new ArgumentNullException(nameof(toneStyle));
			return ChangeToneAsync(toneStyle.Value);
		}
		private bool CanChangeTone(ToneStyle? toneStyle) {
			return toneStyle != null && CanExecute();
		}
		/// <summary>
		/// Builds one child per ToneStyle member. For example, four members would give four
		/// children, each captioned with its member name through ToString.
		/// </summary>
		protected override ItemInfo BuildItem() {
			var item = new ItemInfo() { Caption = AIIntegrationLocalizer.GetString(AIIntegrationStringId.ChangeToneText) };
			item.Items = Enum.GetValues(typeof(ToneStyle))
				.Cast<ToneStyle>()
				.Select(CreateItemInfo)
				.ToList();
			item.GetIsEnabled = CanExecute;
			return item;
		}
		ItemInfo CreateItemInfo(ToneStyle tone) {
			return new() {
				Caption = ToDisplayText(tone),
				Command = ChangeToneCommand,
				CommandParameter = tone,
			};
		}
		static string ToDisplayText(ToneStyle tone) {
			return tone.ToString();
		}
	}
}
