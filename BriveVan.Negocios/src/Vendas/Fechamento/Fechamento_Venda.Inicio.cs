using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Vendas.Fechamento
{
	public partial class Fechamento_Venda
	{
		private BriveVan.Objetos.clsSessao mySessao;
		private const string cntSELLPOINT_TIPO_PAGTO_OBRIG = "SELLPOINT_TIPO_PAGTO_OBRIG";

		/// <summary>Parâmetro que autoriza a venda ao cliente consumidor.</summary>
		private const string cntERP_FL_CUST_CONSUMIDOR = "ERP_FL_CUST_CONSUMIDOR";

		/// <summary>Tamanhos máximos do nome e do telefone do cliente consumidor.</summary>
		public const int cntConsumidor_Nome_Tamanho = 120;
		public const int cntConsumidor_Telefone_Tamanho = 20;

		/// <summary>Maior intervalo da divisão automática, em dias.</summary>
		public const int cntDividir_Intervalo_Maximo = 149;

		/// <summary>Maior quantidade de parcelas na divisão automática.</summary>
		public const int cntDividir_Parcelas_Maximo = 120;

		/// <summary>
		/// Loaded in Iniciar before any installment is created, because _Atribuir_Tipo and
		/// _Montar_Cartao look types up here.
		/// </summary>
		private BriveVan.Negocios.Faturamento.Caixa.Formas_Recebimento myFormas;
		private bool myExigir_Tipo;
		/// <summary>
		/// Stays null unless Opcoes.Recalcula_Vencimento_No_Faturamento is set.
		/// </summary>
		private Vencimento_Dia_Util myCalendario;

		public decimal Total { get; private set; }
		public string Cliente_ID { get; private set; } = string.Empty;
		public string Filial_ID { get; private set; } = string.Empty;
		public string Tipo_Movimento_ID { get; private set; } = string.Empty;
		public string Vendedor_ID { get; private set; } = string.Empty;
		public Opcoes_Fechamento Opcoes { get; private set; } = new Opcoes_Fechamento();

		/// <summary>
		/// O cliente é o cliente consumidor: o código termina em 000000, seja qual for o prefixo.
		/// </summary>
		public bool Cliente_Consumidor { get { return Cliente_ID.Length >= 6 && Cliente_ID.Substring(Cliente_ID.Length - 6) == "000000"; } }

		/// <summary>Se a tela de fechamento deve mostrar os campos do cliente consumidor.</summary>
		public bool Mostrar_Consumidor { get { return Opcoes.Consumidor_Editavel && Cliente_Consumidor; } }

		public string Consumidor_Nome { get; private set; } = string.Empty;
		public string Consumidor_Telefone { get; private set; } = string.Empty;

		public decimal Credito_Sinal { get; private set; }
		public decimal Credito_Troca { get; private set; }
		public decimal Retencao_Fonte { get; private set; }

		public string Condicao_ID { get; private set; } = string.Empty;

		/// <summary>
		/// The server date with the time removed. Every due date and day count is measured from it,
		/// not from the local clock.
		/// </summary>
		public DateTime Hoje { get; private set; }

		public List<Parcela_A_Vista> A_Vista { get; private set; } = new List<Parcela_A_Vista>();
		public List<Parcela_A_Prazo> A_Prazo { get; private set; } = new List<Parcela_A_Prazo>();

		/// <summary>
		/// The private constructor means an instance only exists through Iniciar.
		/// </summary>
		private Fechamento_Venda() { }

		/// <summary>Inicia o fechamento com as parcelas recebidas e calcula o desconto por forma de pagamento.</summary>
		public static System.Exception Iniciar(clsSessao objSessao, ConexaoSqlClient objConexao, Dados_Iniciais dados, out Fechamento_Venda objFechamento)
		{
			objFechamento = null;
			try
			{
				if (dados == null) return new MensagemInformativa_Exception("Informe os dados do fechamento.");
				if (dados.Total <= 0) return new MensagemInformativa_Exception("O total do fechamento precisa ser maior que zero.");

				// Amounts are rounded to 2 places half away from zero, so 10.005 becomes 10.01 and
				// Pendente compares exact cents.
				var fechamento = new Fechamento_Venda
				{
					mySessao = objSessao,
					Total = Math.Round(dados.Total, 2, MidpointRounding.AwayFromZero),
					Credito_Sinal = Math.Round(dados.Credito_Sinal, 2, MidpointRounding.AwayFromZero),
					Credito_Troca = Math.Round(dados.Credito_Troca, 2, MidpointRounding.AwayFromZero),
					Retencao_Fonte = Math.Round(dados.Retencao_Fonte, 2, MidpointRounding.AwayFromZero),
					Cliente_ID = (dados.Cliente_ID ?? string.Empty).Trim(),
					Filial_ID = (dados.Filial_ID ?? string.Empty).Trim(),
					Tipo_Movimento_ID = (dados.Tipo_Movimento_ID ?? string.Empty).Trim(),
					Condicao_ID = (dados.Condicao_ID ?? string.Empty).Trim(),
					Vendedor_ID = (dados.Vendedor_ID ?? string.Empty).Trim(),
					Opcoes = dados.Opcoes ?? new Opcoes_Fechamento(),
					Hoje = objConexao.Pegar_Data_Servidor().Date
				};

				// Mostrar_Consumidor depends on Opcoes and Cliente_ID, so it can only be read
				// after the initializer above.
				if (fechamento.Mostrar_Consumidor)
				{
					var nome = (dados.Consumidor_Nome ?? string.Empty).Trim();
					var telefone = (dados.Consumidor_Telefone ?? string.Empty).Trim();

					// Sem nome informado, o cadastro do cliente é a referência.
					if (nome == string.Empty)
					{
						// The customer's phone is used only when the caller left the phone blank.
						// With no matching row, both values stay blank.
						var cliente = objConexao.Carregar_DataSet("SELECT RTRIM(ISNULL(cust_desc, '')) AS nome, RTRIM(ISNULL(cust_phon, '')) AS telefone FROM Customer WHERE cust_pkey = '" + fechamento.Cliente_ID.Replace("'", "''") + "'").Tables[0];
						if (cliente.Rows.Count > 0)
						{
							nome = cliente.Rows[0]["nome"].ToString();
							if (telefone == string.Empty) telefone = cliente.Rows[0]["telefone"].ToString();
						}
					}

					// Truncates to the column sizes and does nothing when the consumer fields are
					// not shown.
					fechamento.Definir_Consumidor(nome, telefone);
				}

				// This must come before the installment loop, which reads myFormas.
				var erro = Formas_Recebimento.Carregar(out fechamento.myFormas, objConexao);
				if (erro != null) return erro;

				// Only the value "1" makes the type required. A missing parameter defaults to "0".
				fechamento.myExigir_Tipo = (clsParametro.Pegar(objConexao, cntSELLPOINT_TIPO_PAGTO_OBRIG, "0").Valor ?? string.Empty).Trim() == "1";

				// O calendário só é carregado quando a opção pede.
				if (fechamento.Opcoes.Recalcula_Vencimento_No_Faturamento)
					fechamento.myCalendario = Vencimento_Dia_Util.Carregar(objConexao, fechamento.Filial_ID, fechamento.Hoje, fechamento.Hoje.AddYears(3));

				// Null entries are skipped. A null list behaves like an empty one.
				foreach (var parcela in (dados.Parcelas ?? new List<Parcela_Inicial>()).Where(p => p != null))
				{
					if (parcela.Dias <= 0)
					{
						var vista = new Parcela_A_Vista { Valor = Math.Round(parcela.Valor, 2, MidpointRounding.AwayFromZero) };
						fechamento._Atribuir_Tipo(vista, parcela.Tipo_Pagamento_ID);
						erro = fechamento._Montar_Cartao(vista, parcela.Administradora_ID, parcela.Bandeira_ID, parcela.Autorizacao, parcela.Desdobramentos, parcela.Parcela_Final);
						if (erro != null) return erro;
						fechamento.A_Vista.Add(vista);
					}
					else
					{
						// The given date loses its time part, and any Tipo_Dias other than 2
						// becomes 1.
						var prazo = new Parcela_A_Prazo
						{
							Dias = parcela.Dias,
							Vencimento = parcela.Vencimento == DateTime.MinValue ? fechamento.Hoje.AddDays(parcela.Dias) : parcela.Vencimento.Date,
							Valor = Math.Round(parcela.Valor, 2, MidpointRounding.AwayFromZero),
							Tipo_Dias = parcela.Tipo_Dias == 2 ? 2 : 1
						};
						fechamento._Atribuir_Tipo(prazo, parcela.Tipo_Pagamento_ID);
						fechamento.A_Prazo.Add(prazo);
					}
				}

				// Lines are numbered after all installments are added and before Calcular_Rebate,
				// which matches results by Linha.
				fechamento._Numerar();
				erro = fechamento.Calcular_Rebate(objConexao);
				if (erro != null) return erro;
				// Set only on success. Every error path leaves the out parameter null.
				objFechamento = fechamento;
				return null;
			}
			catch (Exception ex) { return ex; }
		}

		/// <summary>Anota nome e telefone do cliente consumidor, cortados no tamanho que as colunas aceitam.</summary>
		public void Definir_Consumidor(string sNome, string sTelefone)
		{
			// When the fields are not shown, the call is ignored and the previous values stay.
			if (!Mostrar_Consumidor) return;

			sNome = (sNome ?? string.Empty).Trim();
			sTelefone = (sTelefone ?? string.Empty).Trim();
			Consumidor_Nome = sNome.Length > cntConsumidor_Nome_Tamanho ? sNome.Substring(0, cntConsumidor_Nome_Tamanho) : sNome;
			Consumidor_Telefone = sTelefone.Length > cntConsumidor_Telefone_Tamanho ? sTelefone.Substring(0, cntConsumidor_Telefone_Tamanho) : sTelefone;
		}

		/// <summary>
		/// O calendário de vencimento da filial, montado na entrada. Fica nulo quando
		/// Opcoes.Recalcula_Vencimento_No_Faturamento não está marcada.
		/// </summary>
		public Vencimento_Dia_Util Calendario { get { return myCalendario; } }

		/// <summary>
		/// O aviso do vencimento recalculado pelo calendário para a parcela a prazo. Vazio sem calendário,
		/// com condição de pagamento aplicada ou quando a parcela não tem dias.
		/// </summary>
		public string Aviso_Vencimento(Parcela_A_Prazo p)
		{
			// The warning is left empty once a payment condition is applied, so that a manual
			// edit, which clears Condicao_ID, brings it back.
			if (p == null || myCalendario == null || Condicao_ID != string.Empty || p.Dias <= 0) return string.Empty;

			// Recalculates from Hoje and the stored days, then compares against the stored due
			// date.
			var recalculado = Venda_Parcelamento.Vencimento(Hoje, p.Dias, p.Tipo_Dias == 2, string.Empty, myCalendario.Datas);
			return myCalendario.Explicar(p.Vencimento, recalculado);
		}
	}
}
