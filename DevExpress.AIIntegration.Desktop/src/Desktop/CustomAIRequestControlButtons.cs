using System;

namespace DevExpress.AIIntegration.Desktop {
	[Flags]
	public enum CustomAIRequestControlButtons {
		/// <summary>
		/// Bit flags; values combine, and All covers all four buttons.
		/// </summary>
		InsertAbove = 1,
		InsertBelow = 2,
		Replace = 4,
		Copy = 8,
		All = InsertAbove | InsertBelow | Replace | Copy,
		// What a read-only document viewer offers (PdfBehaviorSource): copying the answer.
		Default = Copy,
	}
}
