/*
 * Shows a company-issued invoice's identification in read-only fields. Carregar copies the branch,
 * number, status, three timestamps and consolidated CFOP text from a clsNota_Fiscal_Propria into
 * the editors the constructor builds. Status text is derived from the situation, and timestamps
 * equal to DateTime.MinValue appear blank.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
	public partial class uscNota_Fiscal_Propria_Geral_Identificacao : DevExpress.XtraEditors.XtraUserControl
	{
		private const string cntFormato_Data_Hora = "dd/MM/yyyy HH:mm";

		public uscNota_Fiscal_Propria_Geral_Identificacao()
		{
			InitializeComponent();
		}

		public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
		{
			// Filial itself must be non-null; only a null text falls back to empty.
			this.textEdit_Filial.Text = objNota_Fiscal_Propria.Filial.Codigo_Fantasia_CNPJ ?? "";

			// A null, empty or whitespace-only number shows the placeholder instead; otherwise
			// surrounding spaces are trimmed.
			if (string.IsNullOrWhiteSpace(objNota_Fiscal_Propria.Numero))
				this.textEdit_Numero.Text = "SEM NÚMERO";
			else
				this.textEdit_Numero.Text = objNota_Fiscal_Propria.Numero.Trim();

			this.textEdit_Status.Text = Pegar_Texto_Status(objNota_Fiscal_Propria);

			this.textEdit_Emissao.Text = Formatar_Data_Hora(objNota_Fiscal_Propria.Data_Emissao);
			this.textEdit_Saida.Text = Formatar_Data_Hora(objNota_Fiscal_Propria.Data_Saida);
			this.textEdit_Impressao.Text = Formatar_Data_Hora(objNota_Fiscal_Propria.Data_Impressao);

			this.textEdit_CFOPs.Text = objNota_Fiscal_Propria.CFOPs_Consolidados;
		}

		private string Pegar_Texto_Status(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
		{
			switch (objNota_Fiscal_Propria.Situacao)
			{
				case clsNota_Fiscal_Propria.eNota_Propria_Situacao.Aguardando_Impressao:
					return "Aguardando Impressão";

				case clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa:
					// A printed note counts as authorized only when an electronic note exists with
					// a non-blank authorization protocol number.
					if (objNota_Fiscal_Propria.Nota_Fiscal_Eletronica != null && !string.IsNullOrWhiteSpace(objNota_Fiscal_Propria.Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao))
						return "Autorizada";
					else
						return "Impressa";

				case clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada:
					return "Cancelada";

				case clsNota_Fiscal_Propria.eNota_Propria_Situacao.Devolvida_Com_NF_Cliente:
					return "Devolvida com NF do Cliente";

				default:
					return "Desconhecido";
			}
		}

		private string Formatar_Data_Hora(DateTime dData)
		{
			// MinValue marks an unset date, so it yields empty text rather than 01/01/0001 00:00.
			if (dData == DateTime.MinValue)
				return string.Empty;
			else
				return dData.ToString(cntFormato_Data_Hora);
		}
	}
}
