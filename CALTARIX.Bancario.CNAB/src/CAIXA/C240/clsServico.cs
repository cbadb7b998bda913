/*
 * Holds the fields that start one detail record in a lot: sequence number, segment letter, filler,
 * and the remittance and return movement codes. The properties only store values. There is no
 * ToString or formatting here.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
	public class clsServico
	{
		/// <summary>Número ‘seqüencial único’ do registro no lote. Inicia em 1, 2, 3, ...</summary>
		public double Sequencia_Registro
		{
			get { return mySequencia_Registro; }
			set { mySequencia_Registro = value; }
		}
		private double mySequencia_Registro = 0;
		public string Segmento
		{
			get { return mySegmento; }
			set { mySegmento = value; }
		}
		/// <summary>
		/// Defaults to "P"; callers building another segment must set it.
		/// </summary>
		private string mySegmento = "P";

		/// <summary>Despur' CNAB.</summary>
		public string CNAB
		{
			get { return myCNAB; }
			set { myCNAB = value; }
		}
		private string myCNAB = string.Empty;

		public clsTipos_Enum.eCodigo_Movimento_Remessa Cod_Mov_Remessa
		{
			get { return myCod_Mov_Remessa; }
			set { myCod_Mov_Remessa = value; }
		}
		/// <summary>
		/// Defaults to Entrada_de_Titulos, while the return code defaults to Entrada_Confirmada;
		/// the two are stored independently.
		/// </summary>
		private clsTipos_Enum.eCodigo_Movimento_Remessa myCod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;
		public clsTipos_Enum.eCodigo_Movimento_Retorno Cod_Mov_Retorno
		{
			get { return myCod_Mov_Retorno; }
			set { myCod_Mov_Retorno = value; }
		}
		private clsTipos_Enum.eCodigo_Movimento_Retorno myCod_Mov_Retorno = clsTipos_Enum.eCodigo_Movimento_Retorno.Entrada_Confirmada;

		#region Funçoes
		public clsServico() { }
		#endregion
	}
}
